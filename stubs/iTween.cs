// Replacement for the iTween animation library (outside code that cannot be had here), written
// from the scripts' calls: a tween is a component that moves position, scale or euler angles from
// the value at its start to the given x, y, z over "time" after "delay", eased, looping or
// ping-ponging; a tween that does not loop sends its "oncomplete" method to the object when it ends.
// Keys are case-insensitive; a tween that starts replaces the older one of its kind.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuint }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, Punch }

	static int made;
	Kind kind;
	Hashtable args;
	int order;
	bool running;
	float elapsed, duration, delay;
	EaseType ease;
	LoopType loop;
	Vector3 from, to;

	public static Hashtable Hash (params object[] pairs)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table [pairs [i].ToString ()] = pairs [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, Kind.Move, args);
	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, Kind.Scale, args);
	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, Kind.Rotate, args);
	public static void PunchScale (GameObject target, Hashtable args) => Launch (target, Kind.Punch, args);

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents ()) Destroy (tween);
	}

	static void Launch (GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.order = ++made;
		tween.duration = Number (args, "time", 1);
		tween.delay = Number (args, "delay", 0);
		object e = args ["easetype"];
		tween.ease = e is EaseType et ? et : e == null ? (kind == Kind.Punch ? EaseType.linear : EaseType.easeOutQuint) : (EaseType)Enum.Parse (typeof (EaseType), e.ToString ());
		tween.loop = args ["looptype"] is LoopType lt ? lt : LoopType.none;
	}

	static float Number (Hashtable args, string key, float otherwise) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;

	Vector3 Current
	{
		get => kind == Kind.Move ? transform.position : kind == Kind.Rotate ? transform.eulerAngles : transform.localScale;
		set {
			if (kind == Kind.Move) transform.position = value;
			else if (kind == Kind.Rotate) transform.eulerAngles = value;
			else transform.localScale = value;
		}
	}

	void Begin ()
	{
		running = true;
		foreach (iTween other in gameObject.GetComponents ())
			if (other != this && other.order < order && other.running && (other.kind == kind || other.kind == Kind.Punch && kind == Kind.Scale))
				Destroy (other);
		from = Current;
		to = new Vector3 (Number (args, "x", kind == Kind.Punch ? 0 : from.x), Number (args, "y", kind == Kind.Punch ? 0 : from.y), Number (args, "z", kind == Kind.Punch ? 0 : from.z));
		if (kind == Kind.Rotate) to = new Vector3 (Near (from.x, to.x), Near (from.y, to.y), Near (from.z, to.z));
	}

	// Turns the shorter way round, as a rotation does.
	static float Near (float from, float to) => from + ((to - from) % 360 + 540) % 360 - 180;

	void Update ()
	{
		if (!running) {
			delay -= Time.deltaTime;
			if (delay > 0) return;
			Begin ();
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : elapsed / duration;
		if (loop == LoopType.none && t >= 1) t = 1;
		else if (loop == LoopType.loop) t %= 1;
		else if (loop == LoopType.pingPong) { t %= 2; if (t > 1) t = 2 - t; }
		if (kind == Kind.Punch) {
			// A punch swings out by the amount and dies away back to the start.
			Current = from + to * (Mathf.Sin (t * Mathf.PI * 4) * (1 - t));
		} else {
			float eased = ease == EaseType.linear ? t : 1 - (float)Math.Pow (1 - t, 5);
			Current = from + (to - from) * eased;
		}
		if (loop == LoopType.none && elapsed >= duration) {
			Destroy (this);
			if (args ["oncomplete"] is string method) gameObject.SendMessage (method);
		}
	}
}

static class iTweenLookup
{
	public static iTween[] GetComponents (this GameObject target) => target.GetComponentsInChildren<iTween> ().Where (t => t.gameObject == target).ToArray ();
}

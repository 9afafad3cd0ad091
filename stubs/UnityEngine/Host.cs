// Stand-in for the Unity engine (not Unity itself): Host is the part of the player that runs scenes.
// It builds a scene from Host.Scenes, runs frames (Start, Update, timers, coroutines, physics,
// LateUpdate, OnGUI, destroys, scene loads) and feeds input; the example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs the imitation player loop. Load, or a scene requested during a frame, kills every
	/// object whose root is not marked keep, runs the scene's builder from Scenes, and only then
	/// wakes what it built. Each Frame advances time, starts awoken scripts, applies queued input,
	/// then runs Update, timers, coroutines, physics, triggers, LateUpdate, OnGUI and due destroys,
	/// and only after all that swaps any pending scene. Tap, Touch, Key and ClickGui only queue
	/// input for the next Frame. While loading is above zero, Wake does nothing, so objects made by
	/// a scene builder or a clone wake only once they are complete.
	/// </summary>
	public static class Host
	{
		internal class Timer { public MonoBehaviour owner; public string method; public float due, rate; public int frame; }

		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		public static readonly List<string> Log = new List<string> ();
		public static Action<string> Echo;
		public static IEnumerable<GameObject> Objects => objects.Where (g => !g.destroyed);
		public static IDictionary<string, object> Prefs => PlayerPrefs.values;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<(Object obj, float due)> doomed = new List<(Object, float)> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static readonly List<Action> inputs = new List<Action> ();
		static int loading;
		static string pendingScene;
		internal static string guiClick;

		public static void Write (string line)
		{
			Log.Add (line);
			Echo?.Invoke (line);
		}

		public static void Reset ()
		{
			foreach (GameObject g in objects) Kill (g);
			objects.Clear (); timers.Clear (); coroutines.Clear (); doomed.Clear (); touching.Clear (); inputs.Clear ();
			Log.Clear ();
			PlayerPrefs.values.Clear ();
			Time.Reset ();
			Input.Clear ();
			Input.held.Clear ();
			AudioListener.volume = 1;
			Screen.width = 1280; Screen.height = 800;
			pendingScene = null; guiClick = null; loading = 0;
			Application.loadedLevelName = "";
		}

		/// <summary>Loads a scene at once, as the player does at its start.</summary>
		public static void Load (string scene)
		{
			pendingScene = scene;
			SwapScene ();
		}

		public static void Frame (float dt = 1 / 30f)
		{
			Time.Advance (dt);
			foreach (MonoBehaviour m in Live ())
				if (m.awoken && !m.started) { m.started = true; Call (m, "Start"); }
			foreach (Action a in inputs) a ();
			inputs.Clear ();
			Camera cam = Camera.main;
			if (Input.mouseDown && cam) {
				if (Physics.Raycast (cam.ScreenToWorldPoint (Input.mousePosition), cam.transform.forward, out RaycastHit hit))
					hit.collider.gameObject.SendMessage ("OnMouseDown");
			}
			foreach (MonoBehaviour m in Live ()) if (m.started) Call (m, "Update");
			RunTimers ();
			foreach (Coroutine c in coroutines.ToList ()) if (!c.done && c.frame < Time.frameCount && Time.time >= c.waitUntil) Step (c);
			coroutines.RemoveAll (c => c.done);
			Physics.Step ();
			Triggers ();
			foreach (MonoBehaviour m in Live ()) if (m.started) Call (m, "LateUpdate");
			GUILayout.Labels.Clear ();
			foreach (MonoBehaviour m in Live ()) if (m.started) Call (m, "OnGUI");
			guiClick = null;
			foreach (var d in doomed.ToList ())
				if (Time.time >= d.due) { doomed.Remove (d); Kill (d.obj); }
			objects.RemoveAll (g => g.destroyed);
			Input.Clear ();
			if (pendingScene != null) SwapScene ();
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Ceiling (seconds * 30 - 1e-3); i++) Frame ();
		}

		public static void Tap (float x, float y) => inputs.Add (() => { Input.mouseDown = true; Input.mousePosition = new Vector3 (x, y, 0); });
		public static void Touch (float x, float y, TouchPhase phase, int finger = 0) => inputs.Add (() => Input.touches.Add (new Touch { position = new Vector2 (x, y), phase = phase, fingerId = finger }));
		public static void Key (KeyCode key, bool down) => inputs.Add (() => {
			if (down && Input.held.Add (key)) Input.down.Add (key);
			if (!down && Input.held.Remove (key)) Input.up.Add (key);
		});
		public static void ClickGui (string label) => inputs.Add (() => guiClick = label);

		/// <summary>Takes an object out of the scene as an asset, the way a prefab is kept.</summary>
		public static GameObject Prefab (GameObject go)
		{
			foreach (GameObject g in Tree (go)) objects.Remove (g);
			go.isAsset = true;
			return go;
		}

		internal static void RequestScene (string scene) => pendingScene = scene;

		static void SwapScene ()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject g in objects.ToList ())
				if (!Root (g).keep) Kill (g);
			objects.RemoveAll (g => g.destroyed);
			Application.loadedLevelName = scene;
			loading++;
			if (Scenes.TryGetValue (scene, out Action build)) build ();
			else Write ("Scene '" + scene + "' is not in the build");
			loading--;
			foreach (GameObject g in objects.ToList ()) Wake (g);
		}

		static GameObject Root (GameObject g) => g.transform.parent == null ? g : Root (g.transform.parent.gameObject);
		static IEnumerable<GameObject> Tree (GameObject g) => new [] { g }.Concat (g.transform.children.ToList ().SelectMany (c => Tree (c.gameObject)));

		static IEnumerable<MonoBehaviour> Live () =>
			objects.ToList ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ().ToList ())
				.Where (m => !m.destroyed && m.enabled && m.go.activeInHierarchy);

		internal static void Wake (GameObject go)
		{
			if (loading > 0) return;
			foreach (GameObject g in Tree (go).ToList ()) {
				if (!g.activeInHierarchy) continue;
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour> ().ToList ())
					if (g.activeInHierarchy) Wake (m);
			}
		}

		/// <summary>Awake once, then OnEnable, for one script of an active object.</summary>
		internal static void Wake (MonoBehaviour m)
		{
			if (loading > 0 || m.destroyed) return;
			if (!m.awoken) { m.awoken = true; Call (m, "Awake"); }
			if (m.enabled && !m.destroyed) Call (m, "OnEnable");
		}

		/// <summary>Calls a method by name on a script, whatever its access, as Unity's messages do.</summary>
		internal static object Call (MonoBehaviour m, string method, object value = null)
		{
			if (!methods.TryGetValue ((m.GetType (), method), out MethodInfo info)) {
				for (Type t = m.GetType (); info == null && t != typeof (MonoBehaviour); t = t.BaseType)
					info = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (x => x.Name == method && x.GetParameters ().Length <= 1);
				methods [(m.GetType (), method)] = info;
			}
			if (info == null) return null;
			try {
				return info.Invoke (m, info.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				return null;
			}
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		static void RunTimers ()
		{
			foreach (Timer t in timers.ToList ()) {
				if (!t.owner) { timers.Remove (t); continue; }
				if (!t.owner.go.activeInHierarchy || t.frame >= Time.frameCount || Time.time < t.due) continue;
				if (t.rate < 0) timers.Remove (t);
				else t.due += t.rate;
				Call (t.owner, t.method);
			}
		}

		internal static void Step (Coroutine c)
		{
			if (!c.owner || !c.owner.go.activeInHierarchy || c.routine == null || !c.routine.MoveNext ()) { c.done = true; return; }
			c.frame = Time.frameCount;
			c.waitUntil = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		internal static void ScheduleDestroy (Object obj, float t) => doomed.Add ((obj, Time.time + t));

		/// <summary>
		/// This only sets destroyed flags and unhooks the object, so no script gets OnDisable or
		/// OnDestroy, unlike Unity, which calls both on scripts it destroys.
		/// </summary>
		static void Kill (Object obj)
		{
			if (obj is GameObject g) {
				foreach (GameObject part in Tree (g).ToList ()) {
					part.destroyed = true;
					foreach (Component c in part.components) c.destroyed = true;
				}
				g.transform.SetParent (null);
			} else if (obj is Component c) {
				c.destroyed = true;
				c.go.components.Remove (c);
			} else if (obj != null) obj.destroyed = true;
		}

		/// <summary>
		/// Instantiate in this stub copies every instance field of each script, private ones too,
		/// and remaps references that point inside the copied tree; Unity copies only serialized
		/// fields. Anything that is neither a GameObject nor a Component comes back as the same
		/// object, where Unity returns a copy.
		/// </summary>
		internal static Object Clone (Object original, (Vector3 pos, Quaternion rot)? place)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			loading++;
			GameObject copy = CloneTree (source, null, map);
			loading--;
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields (from, (Component)pair.Value, map);
			if (place != null) {
				copy.transform.position = place.Value.pos;
				copy.transform.rotation = place.Value.rot;
			} else {
				copy.transform.position = source.transform.position;
				copy.transform.rotation = source.transform.rotation;
			}
			Wake (copy);
			return original is Component ? map [original] : copy;
		}

		static GameObject CloneTree (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (source.name) { tag = source.tag, active = source.active };
			map [source] = copy;
			map [source.transform] = copy.transform;
			copy.transform.SetParent (parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					Component n = (Component)Activator.CreateInstance (c.GetType (), true);
					copy.Attach (n);
					map [c] = n;
				}
			foreach (Transform child in source.transform.children) CloneTree (child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields (Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			for (Type t = from.GetType (); t != typeof (MonoBehaviour) && t != typeof (Behaviour) && t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue (to, Remap (f.GetValue (from), map));
		}

		static object Remap (object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue (o, out Object n) ? n : o;
			if (value is Array a) {
				Array n = (Array)a.Clone ();
				for (int i = 0; i < n.Length; i++) n.SetValue (Remap (a.GetValue (i), map), i);
				return n;
			}
			if (value is IList list && value.GetType ().IsGenericType) {
				IList n = (IList)Activator.CreateInstance (value.GetType ());
				foreach (object item in list) n.Add (Remap (item, map));
				return n;
			}
			return value;
		}

		/// <summary>
		/// Only OnTriggerEnter is sent, once for each pair that newly overlaps; Unity also sends
		/// OnTriggerStay while a pair overlaps and OnTriggerExit when it parts.
		/// </summary>
		static void Triggers ()
		{
			List<Collider> all = objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.enabled && !c.destroyed).ToList ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			foreach (Collider a in all.Where (c => c.isTrigger))
				foreach (Collider b in all)
					if (a != b && a.gameObject != b.gameObject && a.Overlaps (b)) {
						var pair = a.GetHashCode () < b.GetHashCode () ? (a, b) : (b, a);
						if (!now.Add (pair) || touching.Contains (pair)) continue;
						a.gameObject.SendMessage ("OnTriggerEnter", b);
						b.gameObject.SendMessage ("OnTriggerEnter", a);
					}
			touching.Clear ();
			touching.UnionWith (now);
		}
	}
}

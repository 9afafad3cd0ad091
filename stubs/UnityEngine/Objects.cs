// Stand-in for the Unity engine (not Unity itself): objects, components, scripts and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model on top of Host. A GameObject registers itself in Host.objects
	/// and owns its Transform and components. Scripts wake through Host.Wake when they become
	/// active, and messages, timers and coroutines reach scripts through Host.Call, Host.timers and
	/// Host.coroutines. A destroyed object compares equal to null until Host drops it from its
	/// lists.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get => objectName; set => objectName = value; }

		public static implicit operator bool (Object o) => !ReferenceEquals (o, null) && !o.destroyed;
		public static bool operator == (Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => o is Object other && this == other;
		public override int GetHashCode () => base.GetHashCode ();

		public static Object Instantiate (Object original) => Host.Clone (original, null);
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) => Host.Clone (original, (position, rotation));
		public static void Destroy (Object obj, float t = 0) { if (obj) Host.ScheduleDestroy (obj, t); }
		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go) go.keep = true;
		}
		public static T[] FindObjectsOfType<T> () where T : Object =>
			Host.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToArray ();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, isAsset, keep;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Host.objects.Add (this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => !destroyed && !isAsset && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Going active wakes the whole tree, but going inactive sends no OnDisable, which Unity
		/// sends to the scripts that stop running.
		/// </summary>
		public void SetActive (bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Host.Wake (this);
		}

		internal void Attach (Component c) { c.go = this; components.Add (c); }

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent> (true))
				if (GetComponent (r.type) == null) AddComponent (r.type);
			Component c = (Component)Activator.CreateInstance (type, true);
			if (c is MonoBehaviour)
				foreach (FieldInfo f in type.GetFields (BindingFlags.Public | BindingFlags.Instance))
					if (f.GetValue (c) == null) {
						if (f.FieldType == typeof (string)) f.SetValue (c, "");
						else if (f.FieldType.IsArray) f.SetValue (c, Array.CreateInstance (f.FieldType.GetElementType (), 0));
						else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition () == typeof (List<>)) f.SetValue (c, Activator.CreateInstance (f.FieldType));
					}
			Attach (c);
			// Only the new script wakes; the object's other scripts are already awake and enabled.
			if (activeInHierarchy && c is MonoBehaviour m) Host.Wake (m);
			return c;
		}

		public Component GetComponent (Type type) => components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c));
		public T GetComponent<T> () => components.Where (c => !c.destroyed).OfType<T> ().FirstOrDefault ();
		public T GetComponentInChildren<T> () => GetComponentsInChildren<T> ().FirstOrDefault ();
		public T[] GetComponentsInChildren<T> ()
		{
			List<T> found = new List<T> (components.Where (c => !c.destroyed).OfType<T> ());
			foreach (Transform child in transform.children)
				if (child.gameObject.activeSelf) found.AddRange (child.gameObject.GetComponentsInChildren<T> ());
			return found.ToArray ();
		}

		/// <summary>
		/// A message that no script answers is skipped silently here, while Unity by default logs
		/// an error when SendMessage finds no receiver.
		/// </summary>
		public void SendMessage (string method, object value = null)
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToList ())
				Host.Call (m, method, value);
		}

		public static GameObject Find (string name) => Host.objects.FirstOrDefault (g => g.activeInHierarchy && g.name == name);
		public static GameObject FindGameObjectWithTag (string tag) => Host.objects.FirstOrDefault (g => g.activeInHierarchy && g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag (string tag) => Host.objects.Where (g => g.activeInHierarchy && g.tag == tag).ToArray ();
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T> () => go.GetComponent<T> ();
		public T GetComponentInChildren<T> () => go.GetComponentInChildren<T> ();
		public T[] GetComponentsInChildren<T> () => go.GetComponentsInChildren<T> ();
		public void SendMessage (string method, object value = null) => go.SendMessage (method, value);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get => isEnabled;
			// Turning a script off sends no OnDisable here, though Unity sends it; only turning it
			// back on calls OnEnable.
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				if (!was && value && this is MonoBehaviour m && m.awoken && go.activeInHierarchy) Host.Call (m, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string method, float time) => Host.timers.Add (new Host.Timer { owner = this, method = method, due = Time.time + time, frame = Time.frameCount, rate = -1 });
		public void InvokeRepeating (string method, float time, float rate) => Host.timers.Add (new Host.Timer { owner = this, method = method, due = Time.time + time, frame = Time.frameCount, rate = rate });
		public Coroutine StartCoroutine (string method) => StartCoroutine ((IEnumerator)Host.Call (this, method));
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add (c);
			Host.Step (c);
			return c;
		}
		public void StopAllCoroutines () { foreach (Coroutine c in Host.coroutines) if (c.owner == this) c.done = true; }
		public static void print (object message) => Debug.Log (message);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float waitUntil;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class ScriptableObject : Object
	{
		/// <summary>
		/// This builds the object with new only, so no Awake or OnEnable runs, unlike Unity's
		/// CreateInstance, which calls both.
		/// </summary>
		public static T CreateInstance<T> () where T : ScriptableObject, new() => new T ();
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class ExecuteInEditMode : Attribute { }

	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get => localPos; set => localPos = value; }
		public Quaternion localRotation { get => localRot; set => localRot = value; }
		public Vector3 localScale { get => localScl; set => localScl = value; }
		public Vector3 lossyScale => parentTransform == null ? localScl : Vector3.Scale (parentTransform.lossyScale, localScl);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParent (value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParent (Transform value)
		{
			parentTransform?.children.Remove (this);
			parentTransform = value;
			value?.children.Add (this);
		}

		public Vector3 TransformPoint (Vector3 p)
		{
			Vector3 local = localPos + localRot * Vector3.Scale (localScl, p);
			return parentTransform == null ? local : parentTransform.TransformPoint (local);
		}

		Vector3 InverseTransformPoint (Vector3 world)
		{
			Vector3 local = (parentTransform == null ? world : parentTransform.InverseTransformPoint (world)) - localPos;
			Vector3 p = Quaternion.Inverse (localRot) * local;
			return new Vector3 (p.x / localScl.x, p.y / localScl.y, p.z / localScl.z);
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPos : parentTransform.TransformPoint (localPos);
			set => localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint (value);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
			set => localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value); }
		public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler (value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * Vector3.right;

		public void Rotate (Vector3 eulers) => localRot = localRot * Quaternion.Euler (eulers);
		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt (Transform target) => LookAt (target.position);
		public void LookAt (Vector3 target)
		{
			if (target != position) rotation = Quaternion.LookRotation (target - position, Vector3.up);
		}

		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		/// <summary>
		/// This matches only a direct child's exact name; Unity's lookup also follows a path of
		/// child names such as a/b.
		/// </summary>
		public Transform FindChild (string childName) => children.FirstOrDefault (c => c.name == childName);
	}
}

// Stand-in for the Unity engine (not Unity itself): time, screen, log, saved values, scenes,
// resources and input.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		static System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew ();
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1;
		public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;

		internal static void Advance (float dt)
		{
			frameCount++;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset ()
		{
			deltaTime = time = 0;
			frameCount = 0;
			timeScale = 1;
			clock.Restart ();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 800 and settable in this stub, unlike Unity, which reports the real
		/// screen size read-only.
		/// </summary>
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Debug
	{
		public static void Log (object message) => Host.Write (message?.ToString ());
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only in this stub, unlike Unity, which keeps saved values between runs.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key, int defaultValue = 0) => values.TryGetValue (key, out object v) && v is int i ? i : defaultValue;
		public static void SetInt (string key, int value) => values [key] = value;
		public static string GetString (string key, string defaultValue = "") => values.TryGetValue (key, out object v) && v is string s ? s : defaultValue;
		public static void SetString (string key, string value) => values [key] = value;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>The new scene replaces the old one at the end of the frame.</summary>
		public static void LoadLevel (string name) => Host.RequestScene (name);
		/// <summary>
		/// Only logs the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL (string url) => Host.Write ("OpenURL " + url);
	}

	/// <summary>
	/// Reads the placeholders listed in Resources/resources.txt beside the program: one a line, the
	/// name, its type and, for a prefab, its components.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			if (loaded.TryGetValue (path, out Object found) && found) return found;
			string list = Path.Combine (System.AppContext.BaseDirectory, "Resources", "resources.txt");
			foreach (string line in File.ReadAllLines (list)) {
				string [] parts = line.Split ('|');
				if (parts [0] != path) continue;
				Object asset;
				if (parts [1] == "GameObject") {
					GameObject go = Host.Prefab (new GameObject (path));
					for (int i = 2; i < parts.Length; i++)
						go.AddComponent (typeof (Object).Assembly.GetType ("UnityEngine." + parts [i], true));
					asset = go;
				} else {
					asset = (Object)System.Activator.CreateInstance (typeof (Object).Assembly.GetType ("UnityEngine." + parts [1], true));
					asset.name = path;
				}
				return loaded [path] = asset;
			}
			return null;
		}
	}

	public enum KeyCode { None, A, Escape, LeftControl, Space, Return }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		internal static readonly List<Touch> touches = new List<Touch> ();
		internal static bool mouseDown;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKey (KeyCode key) => held.Contains (key);
		public static bool GetKeyDown (KeyCode key) => down.Contains (key);
		public static bool GetKeyUp (KeyCode key) => up.Contains (key);
		/// <summary>
		/// Only the left button ever reports down here; Unity also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;
		public static int touchCount => touches.Count;
		public static Touch GetTouch (int index) => touches [index];

		internal static void Clear ()
		{
			down.Clear ();
			up.Clear ();
			touches.Clear ();
			mouseDown = false;
		}
	}
}

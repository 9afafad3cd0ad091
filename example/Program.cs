// The host's part: registers the scenes, starts the one named on the command line (ThemeSelection
// when none) and runs frames on typed commands, one a line; log lines print as they happen.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Scenes.Register ();
		// Lines handed to Host.Echo print with a "> " mark; each command's own result comes back
		// from Run instead.
		Host.Echo = line => Console.WriteLine ("> " + line);
		Host.Load (args.Length > 0 ? args [0] : "ThemeSelection");
		Host.Frame ();
		string line;
		// Reading stops at end of input or at a line that is quit after trimming; an error from
		// one command is printed and the loop goes on.
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			try {
				Console.Write (Run (line.Trim ()));
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
		}
	}

	/// <summary>Carries out one command and returns what it has to show.</summary>
	public static string Run (string line)
	{
		// Splits into at most two parts, the command and the rest as typed, so "tap Main Camera"
		// gives "tap" and "Main Camera".
		string[] words = line.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		string rest = words.Length > 1 ? words [1] : "";
		switch (words [0]) {
		case "wait": Host.Run (float.Parse (rest)); break;
		case "frames": for (int i = int.Parse (rest); i > 0; i--) Host.Frame (); break;
		case "tap": Tap (rest); break;
		// Down and up fall in separate frames, so a script sees GetKeyDown in one frame and
		// GetKeyUp in the next.
		case "key": Host.Key (Key (rest), true); Host.Frame (); Host.Key (Key (rest), false); Host.Frame (); break;
		case "hold": Host.Key (Key (rest), true); Host.Frame (); break;
		case "release": Host.Key (Key (rest), false); Host.Frame (); break;
		case "press": Press (rest); break;
		case "aim": Camera.main.transform.LookAt (Find (rest).transform); Host.Frame (); break;
		case "load": Host.Load (rest); Host.Frame (); break;
		case "show": return Show ();
		default: return "unknown command: " + words [0] + "\n";
		}
		return "";
	}

	/// <summary>
	/// Case is ignored, so "escape" gives KeyCode.Escape; an unknown name throws.
	/// </summary>
	static KeyCode Key (string name) => (KeyCode)Enum.Parse (typeof (KeyCode), name, true);

	/// <summary>
	/// Inactive objects are skipped, so the buttons of a hidden page can't be found or tapped.
	/// </summary>
	static GameObject Find (string name) => Host.Objects.FirstOrDefault (g => g.activeInHierarchy && g.name == name)
		?? throw new ArgumentException ("no active object " + name);

	static void Tap (string target)
	{
		string[] xy = target.Split (' ');
		// Two numbers are a screen point; anything else is an object name, even one holding a
		// space.
		if (xy.Length == 2 && float.TryParse (xy [0], out float x) && float.TryParse (xy [1], out float y)) {
			Host.Tap (x, y);
		} else {
			GameObject go = Find (target);
			GUITexture gui = go.GetComponent<GUITexture> ();
			if (gui) {
				Rect r = gui.GetScreenRect ();
				Host.Tap (r.x + r.width / 2, r.y + r.height / 2);
			} else {
				// The screen point whose ray from the main camera meets the object.
				Camera cam = Camera.main;
				Vector3 d = go.transform.position - cam.transform.position;
				// Treats the camera as orthographic, with h and w half the view's height and
				// width. On 1280 by 800 with size 5, w is 8, so an object 4 units right of the
				// camera lands at (4 / 16 + 0.5) * 1280 = 960. Depth is ignored.
				float h = cam.orthographicSize, w = h * Screen.width / Screen.height;
				Host.Tap ((Vector3.Dot (d, cam.transform.right) / (2 * w) + 0.5f) * Screen.width, (Vector3.Dot (d, cam.transform.up) / (2 * h) + 0.5f) * Screen.height);
			}
		}
		Host.Frame ();
	}

	/// <summary>A UI button: calls the scene's public method, handed the named object's component or a number.</summary>
	static void Press (string rest)
	{
		string[] words = rest.Split (' ', 2);
		// Distinct drops scripts listed twice, once by their own object and once by an active
		// parent.
		foreach (MonoBehaviour script in Host.Objects.Where (g => g.activeInHierarchy).SelectMany (g => g.GetComponentsInChildren<MonoBehaviour> ()).Distinct ()) {
			MethodInfo method = script.GetType ().GetMethod (words [0], BindingFlags.Public | BindingFlags.Instance);
			if (method == null) continue;
			ParameterInfo[] parameters = method.GetParameters ();
			// Only the first parameter is filled. An int is parsed from the second word, as in
			// "press SetLanguage 1"; any other type is that component on the named object.
			object[] values = parameters.Length == 0 ? null : new [] { parameters [0].ParameterType == typeof (int)
				? (object)int.Parse (words [1]) : Find (words [1]).GetComponent (parameters [0].ParameterType) };
			method.Invoke (script, values);
			Host.Frame ();
			return;
		}
		throw new ArgumentException ("no script has " + words [0]);
	}

	static string Show ()
	{
		string text = "scene: " + Application.loadedLevelName + "\n";
		foreach (GameObject go in Host.Objects.Where (g => g.activeInHierarchy)) {
			// A disabled GUIText falls through to a UI Text, then a TextMesh.
			string shown = go.GetComponent<GUIText> () is GUIText gui && gui.enabled ? gui.text
				: go.GetComponent<UnityEngine.UI.Text> ()?.text ?? go.GetComponent<TextMesh> ()?.text;
			if (!string.IsNullOrEmpty (shown)) text += "  " + go.name + ": " + shown.Replace ("\n", " / ") + "\n";
		}
		return text + "saved: " + string.Join (", ", Host.Prefs.OrderBy (p => p.Key).Select (p => p.Key + "=" + p.Value)) + "\n";
	}
}

// Stand-in for the Unity engine (not Unity itself): cameras, GUI, sprites, lights, animation,
// particles, sound and the Android bridge, plainly. Sounds, URLs and intents go to Host.Log.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float orthographicSize = 5;
		public static Camera main => Host.objects.Where (g => g.activeInHierarchy && g.tag == "MainCamera")
			.Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
		/// <summary>Maps a screen point onto the camera's view plane, orthographicSize high, z ahead.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			return transform.position + transform.right * ((p.x / Screen.width - 0.5f) * 2 * w)
				+ transform.up * ((p.y / Screen.height - 0.5f) * 2 * h) + transform.forward * p.z;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	/// <summary>
	/// In this stub Find gives a new shader for any name, where Unity returns null for a shader it
	/// cannot find.
	/// </summary>
	public class Shader : Object { public static Shader Find (string name) => new Shader { name = name }; }
	public class Material : Object
	{
		public Shader shader;
		public Material (Shader shader) { this.shader = shader; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = Color.white;
		/// <summary>Position times the screen plus the inset, and scale times the screen on top.</summary>
		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
				pixelInset.width + s.x * Screen.width, pixelInset.height + s.y * Screen.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
		public Vector2 pixelOffset;
	}

	public static class GUILayout
	{
		public static readonly List<string> Labels = new List<string> ();
		public static void Label (string text) => Labels.Add (text);
		public static bool Button (string text) => Host.guiClick == text;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();
		public float speed = 1;
		public void SetBool (string name, bool value) => parameters [name] = value;
		public bool GetBool (string name) => parameters.TryGetValue (name, out bool v) && v;
		public void SetTrigger (string name) => parameters [name] = true;
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;
		public bool enableEmission = true;
		float startTime = Time.time;
		public void Play (bool withChildren = true) { foreach (ParticleSystem p in Systems (withChildren)) p.startTime = Time.time; }
		public bool IsAlive (bool withChildren = true) => Systems (withChildren).Any (p => Time.time - p.startTime < p.duration);
		ParticleSystem[] Systems (bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem> () : new [] { this };
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play ()
		{
			// In this stub isPlaying stays true from here on, where Unity clears it when a clip
			// that does not loop ends.
			isPlaying = true;
			Host.Write ("Music " + clip?.name);
		}
		/// <summary>
		/// This stub only logs the sound, where Unity plays the clip from a temporary object at the
		/// position.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Host.Write ("Sound " + clip?.name);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AndroidJavaObject
	{
		public readonly string className;
		public readonly List<string> calls = new List<string> ();
		public AndroidJavaObject (string className, params object[] args) { this.className = className; }
		public T Call<T> (string method, params object[] args)
		{
			calls.Add (method + "(" + string.Join (", ", args) + ")");
			// In this stub the call gives this object when it fits T, else default, where Unity
			// returns what the Java method returns.
			return this is T self ? self : default;
		}
		public void Call (string method, params object[] args)
		{
			calls.Add (method);
			if (method == "startActivity")
				foreach (AndroidJavaObject intent in args.OfType<AndroidJavaObject> ())
					Host.Write ("Intent " + string.Join (" ", intent.calls));
		}
		public T GetStatic<T> (string field) => typeof (T) == typeof (string) ? (T)(object)field : (T)(object)new AndroidJavaObject (className + "." + field);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour { }
}

// Engine stand-in: a plain replacement of the Unity engine members that the game's scripts call,
// under Unity's names, so that the scripts build and run here. It is not Unity; StandIn.Host plays
// the player's part (frames, input, scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return a ? ReferenceEquals (a, b) : !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object b && this == b; }
		public override int GetHashCode () { return base.GetHashCode (); }

		internal Object Copy () { return (Object)MemberwiseClone (); }

		public static T Instantiate<T> (T original) where T : Object { return Host.Clone (original, null); }
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object { return Host.Clone (original, position); }
		// Removal happens at the end of the frame, t seconds (scaled) from now.
		public static void Destroy (Object obj, float t = 0) { if (obj) Host.destroys.Add ((obj, Time.time + t)); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool asset, active = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		internal bool InScene { get { return !asset && !destroyed && active && (transform.parent == null || transform.parent.gameObject.InScene); } }

		public void SetActive (bool value)
		{
			active = value;
			if (InScene)
				Host.Awaken (this);
		}

		public static GameObject Find (string name) { return Host.objects.Find (o => o.name == name && o.InScene); }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T GetComponentInChildren<T> () where T : Component
		{
			T c = GetComponent<T> ();
			foreach (Transform h in transform.children)
				c = c ?? h.gameObject.GetComponentInChildren<T> ();
			return c;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			if (InScene)
				Host.Awaken (this);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform up;
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }
		public Transform parent {
			get { return up; }
			set { up?.children.Remove (this); up = value; value?.children.Add (this); }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		// Runs to the first yield at once; the rest resumes in later frames.
		public void StartCoroutine (IEnumerator routine) { Host.Resume (this, routine); }
	}

	/// <summary>
	/// Unity's Collider cannot be added itself and has no size. Here every collider is a box of
	/// size around the position, with rotation ignored.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		// Box around the object's position.
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Overlaps (Collider o)
		{
			Vector3 d = transform.position - o.transform.position;
			return Math.Abs (d.x) * 2 < size.x + o.size.x && Math.Abs (d.y) * 2 < size.y + o.size.y && Math.Abs (d.z) * 2 < size.z + o.size.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		internal Collision (GameObject other) { gameObject = other; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class ExecuteInEditModeAttribute : Attribute { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode () { return HashCode.Combine (x, y, z); }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp (t, 0f, 1f); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random ();
		public static int Range (int min, int max) { return max <= min ? min : generator.Next (min, max); }
	}

	public static class Mathf
	{
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1920;
		public static int height { get; internal set; } = 1080;
	}

	public static class Input
	{
		// Screen pixels from the bottom left.
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 ever reports a release, for the whole frame of a host tap; Unity also
		/// reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonUp (int button) { return button == 0 && Host.click; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Texture : Object { }
	public class GUISkin : Object { }

	public static class GUI
	{
		public static int depth { get; set; }
		public static GUISkin skin { get; set; }
		/// <summary>
		/// Draws nothing here; only the Button overloads do anything, by testing the tap.
		/// </summary>
		public static void DrawTexture (Rect position, Texture image) { }
		public static bool Button (Rect position, Texture image, string style) { return Host.Press (position); }
		public static bool Button (Rect position, string text, string style) { return Host.Press (position); }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		internal List<AudioClip> played = new List<AudioClip> ();
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false when a clip that
		/// does not loop ends.
		/// </summary>
		public void Play () { isPlaying = true; played.Add (clip); }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { played.Add (clip); }
	}

	public static class Application
	{
		/// <summary>
		/// Only recorded here, whereas Unity's player quits.
		/// </summary>
		public static void Quit () { Host.QuitAsked = true; }
		// Recorded for the host; nothing opens.
		public static void OpenURL (string url) { Host.OpenedUrl = url; }
		public static int loadedLevel { get { return Host.activeIndex; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only, so nothing is kept between runs, unlike Unity.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static int GetInt (string key, int defaultValue) { return ints.TryGetValue (key, out int v) ? v : defaultValue; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	// A load takes effect at the end of the frame.
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) { Host.loadRequest = sceneName; }
		public static void LoadScene (int sceneBuildIndex) { Host.loadRequest = Host.scenes[sceneBuildIndex].name; }
		public static Scene GetActiveScene () { return new Scene { name = Host.activeName, buildIndex = Host.activeIndex }; }
	}
}

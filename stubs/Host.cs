// Engine stand-in: the host's part, what Unity's player does around the scripts (step a frame,
// input, assets, scenes, collider overlap) and the records the host can read. Not Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(UnityEngine.Object obj, float at)> destroys = new List<(UnityEngine.Object, float)> ();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)> ();
		static Vector3? pendingClick;
		internal static bool click, clickUsed;
		internal static string loadRequest, activeName = "";
		internal static int activeIndex = -1;

		// Records.
		public static string OpenedUrl { get; internal set; }
		public static bool QuitAsked { get; internal set; }
		public static int Errors { get; private set; }
		public static IReadOnlyList<AudioClip> Played (AudioSource source) { return source.played; }

		// The active objects of the scene.
		public static IEnumerable<GameObject> Objects { get { return objects.Where (o => o.InScene); } }

		// Empty scene, time 0, timeScale 1, no input, records and build list cleared.
		public static void Reset ()
		{
			Clear ();
			scenes.Clear ();
			activeName = "";
			activeIndex = -1;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = AudioListener.volume = 1;
			Screen.width = 1920;
			Screen.height = 1080;
			pendingClick = null;
			click = false;
			loadRequest = OpenedUrl = null;
			QuitAsked = false;
			Errors = 0;
			PlayerPrefs.ints.Clear ();
		}

		// Adds a scene to the build, in order; build creates its objects when it loads.
		public static void AddScene (string name, Action build = null) { scenes.Add ((name, build)); }

		public static void SetSeed (int seed) { UnityEngine.Random.generator = new System.Random (seed); }

		// A prefab: kept out of the scene, cloned into it by Instantiate.
		public static GameObject Asset (GameObject go)
		{
			go.asset = true;
			objects.Remove (go);
			return go;
		}

		// A click or tap at screen point (x, y) from the bottom left, seen in the next frame.
		public static void Click (float x, float y) { pendingClick = new Vector3 (x, y, 0); }

		public static void Load (string name)
		{
			Clear ();
			activeName = name;
			activeIndex = scenes.FindIndex (s => s.name == name);
			if (activeIndex >= 0)
				scenes[activeIndex].build?.Invoke ();
		}

		public static void Run (float seconds, float dt = 1f / 60)
		{
			for (float t = 0; t < seconds - dt / 2; t += dt)
				Step (dt);
		}

		public static void Step (float dt = 1f / 60)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			click = pendingClick.HasValue;
			clickUsed = false;
			if (click)
				Input.mousePosition = pendingClick.Value;
			pendingClick = null;

			List<MonoBehaviour> scripts = Scripts ();
			foreach (MonoBehaviour b in scripts)
				if (!b.started && b && b.gameObject.InScene) {
					b.started = true;
					Send (b, "Start");
				}
			foreach (MonoBehaviour b in scripts)
				if (b.started && b && b.gameObject.InScene)
					Send (b, "Update");
			foreach (var r in routines.ToList ()) {
				if (Time.time < r.at)
					continue;
				routines.Remove (r);
				if (r.owner && r.owner.gameObject.InScene)
					Catch (() => Resume (r.owner, r.routine));
			}
			foreach (MonoBehaviour b in Scripts ())
				Send (b, "OnGUI");
			Physics ();

			foreach (var d in destroys.Where (d => d.at <= Time.time).ToList ()) {
				destroys.Remove (d);
				Kill (d.obj);
			}
			if (loadRequest != null) {
				string name = loadRequest;
				loadRequest = null;
				Load (name);
			}
		}

		static List<MonoBehaviour> Scripts () { return Objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList (); }

		static void Clear ()
		{
			foreach (GameObject o in objects.ToList ())
				Kill (o);
			destroys.Clear ();
			routines.Clear ();
			contacts.Clear ();
		}

		static void Kill (UnityEngine.Object obj)
		{
			obj.destroyed = true;
			if (obj is Component c) {
				c.gameObject.components.Remove (c);
				return;
			}
			var go = (GameObject)obj;
			objects.Remove (go);
			foreach (Component k in go.components)
				k.destroyed = true;
			foreach (Transform h in go.transform.children.ToList ())
				Kill (h.gameObject);
		}

		// Awake, once, for each script of an object that is in the scene, and of its children.
		internal static void Awaken (GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (!b.awoken) {
					b.awoken = true;
					Send (b, "Awake");
				}
			foreach (Transform h in go.transform.children.ToList ())
				if (h.gameObject.InScene)
					Awaken (h.gameObject);
		}

		internal static T Clone<T> (T original, Vector3? position) where T : UnityEngine.Object
		{
			GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
			GameObject copy = Copy (source, null);
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (copy.InScene)
				Awaken (copy);
			return original is GameObject ? copy as T : copy.components[source.components.IndexOf ((Component)(object)original)] as T;
		}

		// Components are copied field by field, children with them.
		static GameObject Copy (GameObject source, Transform parent)
		{
			var go = new GameObject (parent == null ? source.name + "(Clone)" : source.name) { active = source.active };
			go.transform.position = source.transform.position;
			go.transform.eulerAngles = source.transform.eulerAngles;
			go.transform.parent = parent;
			foreach (Component k in source.components) {
				var c = (Component)k.Copy ();
				c.gameObject = go;
				if (c is MonoBehaviour b)
					b.awoken = b.started = false;
				go.components.Add (c);
			}
			foreach (Transform h in source.transform.children)
				Copy (h.gameObject, go.transform);
			return go;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// The frame's click, if a button's rect (GUI points, from the top left) holds it; one button takes it.
		internal static bool Press (Rect r)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			if (!click || clickUsed || x < r.x || x > r.x + r.width || y < r.y || y > r.y + r.height)
				return false;
			return clickUsed = true;
		}

		// Colliders that begin to overlap: OnTriggerEnter when either is a trigger, else OnCollisionEnter.
		static void Physics ()
		{
			List<Collider> all = Objects.SelectMany (o => o.components.OfType<Collider> ()).ToList ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !a.Overlaps (b))
						continue;
					now.Add ((a, b));
					if (contacts.Contains ((a, b)))
						continue;
					bool trigger = a.isTrigger || b.isTrigger;
					Tell (a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision (b.gameObject));
					Tell (b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision (a.gameObject));
				}
			contacts = now;
		}

		static void Tell (GameObject go, string message, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				Send (b, message, arg);
		}

		// A message is found by name, whatever its access; an exception is written and counted, and the frame goes on.
		static void Send (MonoBehaviour b, string message, object arg = null)
		{
			Type t = b.GetType ();
			if (!messages.TryGetValue ((t, message), out MethodInfo m))
				messages[(t, message)] = m = t.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				Catch (() => m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { arg }));
		}

		static void Catch (Action a)
		{
			try {
				a ();
			} catch (Exception e) {
				Console.Error.WriteLine ((e as TargetInvocationException)?.InnerException ?? e);
				Errors++;
			}
		}
	}
}

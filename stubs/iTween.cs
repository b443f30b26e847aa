// iTween replacement: a small working tween library written from the game's calls to it (MoveBy,
// MoveTo along a path, RotateBy, Hash, iTweenPath.GetPath). It is not the original iTween.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutSine, easeInOutExpo, easeInOutBack }

	Vector3 amount;
	Vector3[] path;
	bool rotate, pingPong, begun;
	EaseType? ease;
	float time, delay, clock, last;

	// Keys are matched without regard to case.
	public static Hashtable Hash (params object[] args)
	{
		var h = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	// x, y, z: units.
	public static void MoveBy (GameObject target, Hashtable args) { Launch (target, args, false, null); }

	// x, y, z: whole turns.
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, args, true, null); }

	// Through the points of "path" in order; nothing moves without a path.
	public static void MoveTo (GameObject target, Hashtable args)
	{
		if (args["path"] is Vector3[] p && p.Length > 0)
			Launch (target, args, false, p);
	}

	static void Launch (GameObject target, Hashtable h, bool rotate, Vector3[] path)
	{
		iTween t = target.AddComponent<iTween> ();
		float unit = rotate ? 360 : 1;
		t.amount = new Vector3 (Number (h, "x"), Number (h, "y"), Number (h, "z")) * unit;
		t.rotate = rotate;
		t.path = path;
		t.time = h.ContainsKey ("time") ? Number (h, "time") : 1;
		t.delay = Number (h, "delay");
		if (h["easeType"] != null)
			t.ease = (EaseType)Enum.Parse (typeof (EaseType), h["easeType"].ToString (), true);
		t.pingPong = string.Equals (h["loopType"]?.ToString (), "pingPong", StringComparison.OrdinalIgnoreCase);
	}

	static float Number (Hashtable h, string key) { return h[key] == null ? 0 : Convert.ToSingle (h[key]); }

	void Update ()
	{
		clock += Time.deltaTime;
		if (clock < delay)
			return;
		if (!begun && path != null)
			path = path.Prepend (transform.position).ToArray ();
		begun = true;
		float p = (clock - delay) / time;
		bool done = !pingPong && p >= 1;
		p = pingPong ? 1 - Math.Abs (p % 2 - 1) : Math.Min (p, 1);
		float e = Ease (p);
		if (path != null)
			transform.position = Along (e);
		else if (rotate)
			transform.eulerAngles += amount * (e - last);
		else
			transform.position += amount * (e - last);
		last = e;
		if (done)
			Destroy (this);
	}

	float Ease (float t)
	{
		const float s = 1.70158f * 1.525f;
		switch (ease) {
		case EaseType.easeInOutSine:
			return (1 - (float)Math.Cos (Math.PI * t)) / 2;
		case EaseType.easeInOutExpo:
			if (t <= 0 || t >= 1)
				return t <= 0 ? 0 : 1;
			return t < .5f ? (float)Math.Pow (2, 20 * t - 10) / 2 : (2 - (float)Math.Pow (2, 10 - 20 * t)) / 2;
		case EaseType.easeInOutBack:
			float u = 2 * t - (t < .5f ? 0 : 2);
			return (u * u * ((s + 1) * u + (t < .5f ? -s : s)) + (t < .5f ? 0 : 2)) / 2;
		default:
			return t;
		}
	}

	// The point at share e of the path's length.
	Vector3 Along (float e)
	{
		float d = e * Enumerable.Range (1, path.Length - 1).Sum (i => Vector3.Distance (path[i - 1], path[i]));
		for (int i = 1; i < path.Length; i++) {
			float s = Vector3.Distance (path[i - 1], path[i]);
			if (d <= s && s > 0)
				return Vector3.Lerp (path[i - 1], path[i], d / s);
			d -= s;
		}
		return path[path.Length - 1];
	}
}

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3> ();

	// The nodes of that path in the scene, null when there is none.
	public static Vector3[] GetPath (string requestedName)
	{
		iTweenPath p = Host.Objects.Select (o => o.GetComponent<iTweenPath> ()).FirstOrDefault (x => x != null && x.pathName == requestedName);
		return p == null ? null : p.nodes.ToArray ();
	}
}

using System.Linq;
using StandIn;
using UnityEngine;

// Tests share the stand-in's scene and theGame's statics: one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

static class Escena {

	// An empty scene and a new round, not begun.
	public static void Nueva () {
		Host.Reset ();
		Host.SetSeed (1);
		theGame.GameBegin = theGame.GameOver = theGame.juegoGanado = false;
		theGame.score = 0;
		theGame.temporizador = 60;
	}

	public static T Con<T> (string nombre, float x = 0, float y = 0, float z = 0) where T : Component, new() {
		GameObject go = new GameObject (nombre);
		go.transform.position = new Vector3 (x, y, z);
		return go.AddComponent<T> ();
	}

	public static GameObject Prefab (string nombre) { return Host.Asset (new GameObject (nombre)); }

	// Each public GameObject field of the script: an inactive object named after it.
	public static T Llenar<T> (T script) {
		foreach (var f in typeof (T).GetFields ().Where (f => f.FieldType == typeof (GameObject))) {
			GameObject o = new GameObject (f.Name);
			o.SetActive (false);
			f.SetValue (script, o);
		}
		return script;
	}

	public static int Cuantos (string nombre) { return Host.Objects.Count (o => o.name == nombre); }

	public static void Tap (float x, float y) {
		Host.Click (x, y);
		Host.Step ();
	}
}

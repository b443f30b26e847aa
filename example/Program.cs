// The start: plays one level on the engine stand-in. It does the host's part only: builds the
// level's scene, steps frames, taps the middle of the screen at a steady pace and prints what
// happens.
//   dotnet run --project example -- LEVEL [SECONDS_BETWEEN_TAPS]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Exits with 2 when the name is not a MonoBehaviour class of the game's assembly. Otherwise it
	/// plays until the game is over or 600 s of game time pass, and returns 0 whether the level was
	/// won or lost.
	/// </summary>
	static int Main (string[] args) {
		string nivel = args.Length > 0 ? args [0] : "BottleGameStart1";
		float pausa = args.Length > 1 ? float.Parse (args [1], CultureInfo.InvariantCulture) : 1.5f;
		Type tipo = typeof (theGame).Assembly.GetType (nivel);
		if (tipo == null || !typeof (MonoBehaviour).IsAssignableFrom (tipo)) {
			Console.Error.WriteLine ("No level script named " + nivel);
			return 2;
		}

		MostrarResultado resultado = null;
		Host.AddScene (nivel, () => resultado = Escena (tipo));
		Host.Load (nivel);
		// Objects present right after loading are left out of every report, so each report names
		// only objects made later, other than the ball.
		var fijos = new HashSet<GameObject> (Host.Objects);

		int goles = -1;
		bool informar = false;
		float toque = pausa;
		while (!theGame.GameOver && Time.time < 600) {
			// With the default 1.5 s, taps are asked for at 1.5, 3.0, 4.5 s and so on; each takes
			// effect in the Step right after.
			if (Time.time >= toque) {
				Host.Click (Screen.width / 2f, Screen.height / 2f);
				toque += pausa;
			}
			Host.Step ();
			// a frame after a score change, once the level has answered it
			if (informar) {
				informar = false;
				string nombrados = string.Join (", ", Host.Objects.Where (o => !fijos.Contains (o) && o.name != "pelota").Select (o => o.name));
				Console.WriteLine ("score {0,2} | {1} | time left {2:F1} s | {3}", goles,
					GameObject.Find ("lbl_Objetivo").GetComponent<Text> ().text, theGame.temporizador, nombrados);
			}
			if (theGame.score != goles) {
				goles = theGame.score;
				informar = true;
			}
		}
		// One more frame lets the scripts answer GameOver before the result objects are read.
		Host.Step ();

		bool ganado = resultado.ImgComplete.activeSelf;
		int estrellas = new[] { resultado.Estrella1, resultado.Estrella2, resultado.Estrella3 }.Count (e => e.activeSelf);
		string botones = string.Join (", ", new[] { resultado.BotonSiguiente, resultado.BotonReload }.Where (b => b.activeSelf).Select (b => b.name));
		Console.WriteLine ("Result: {0}, {1} stars, buttons shown: {2} (score {3}, {4:F1} s played)",
			ganado ? "won" : "lost", estrellas, botones, theGame.score, Time.time);
		if (Host.Errors > 0)
			Console.WriteLine ("script errors: " + Host.Errors);
		return 0;
	}

	// The level's scene; a kicked ball reaches the goal from every ball spot the levels use.
	public static MostrarResultado Escena (Type tipo) {
		// Arco and lbl_Objetivo are looked up by name, so those names must stay.
		new GameObject ("Main Camera").transform.position = new Vector3 (2.48f, 2.24f, -10);
		new GameObject ("lbl_Objetivo").AddComponent<Text> ();
		new GameObject ("Parlante").AddComponent<AudioSource> ();
		new GameObject ("sueloTrigo");
		GameObject tren = new GameObject ("Comboio");
		tren.transform.position = new Vector3 (-58.2f, 1, 40);
		tren.AddComponent<MoveTrain> ();

		GameObject arco = new GameObject ("Arco");
		// For a centre tap, kickBallControl aims at x = 2.47 + (960 / 1920 - 0.5) * 6 = 2.47. This
		// 7-wide trigger then meets the ball about 7.25 units from the ball spot, under 0.2 s at
		// speed 40.
		arco.transform.position = new Vector3 (2.47f, 1.2f, 16);
		arco.AddComponent<theGame> ();
		Collider red = arco.AddComponent<Collider> ();
		red.isTrigger = true;
		red.size = new Vector3 (7, 3, 1);

		// The ball is a prefab kept out of the scene; CreateBallP3 clones it to the ball spot a
		// second after no pelota exists.
		GameObject bola = Host.Asset (new GameObject ("Balon"));
		bola.AddComponent<kickBallControl> ();
		bola.AddComponent<Collider> ().size = new Vector3 (.5f, .5f, .5f);
		GameObject punto = new GameObject ("PuntoBalon");
		punto.transform.position = new Vector3 (2.47f, 1.2f, 8);
		// Added before CreateBallP3 and awoken at once, so the spawn point is set before any ball.
		punto.AddComponent<CoordenadasBalon> ();
		punto.AddComponent<CreateBallP3> ().pelota = bola;

		MostrarResultado r = new GameObject ("Resultado").AddComponent<MostrarResultado> ();
		// Every GameObject field gets an inactive object named after it, so Main later sees which
		// ones the level switched on.
		foreach (FieldInfo f in typeof (MostrarResultado).GetFields ().Where (f => f.FieldType == typeof (GameObject))) {
			GameObject o = new GameObject (f.Name);
			o.SetActive (false);
			f.SetValue (r, o);
		}

		GameObject nivel = new GameObject (tipo.Name);
		// AddComponent is generic, so the runtime type goes through reflection. The script's Awake
		// runs here, before the fields below are filled.
		object script = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (tipo).Invoke (nivel, null);
		foreach (FieldInfo f in tipo.GetFields ().Where (f => !f.IsStatic)) {
			if (f.FieldType == typeof (GameObject))
				f.SetValue (script, Host.Asset (new GameObject (f.Name)));
			else if (f.FieldType == typeof (AudioClip))
				f.SetValue (script, new AudioClip { name = f.Name });
		}
		return r;
	}
}

/*
 * The mover tests place one spawner, lifetime or mover at a time, advance Host's clock with Run or
 * Step, and check counts by name and positions. Spawns are counted by the names the scripts give
 * them, such as Botella, BoladeTrigo, Bola and DrunkLine, so the counts depend on those names.
 * Stepping loops use 60 steps for each simulated second. AssertCerca compares positions within
 * 0.02.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Escena;

// Spawners, lifetimes and movers on the stand-in.
public class MoverTests {

	public MoverTests () { Nueva (); }

	[Fact]
	public void CreateBottleSpawnsEachSecondUntilGameOver () {
		// In 3.5 s three bottles appear, one per second. After GameOver is set, three more seconds
		// add none.
		Con<CreateBottle> ("c").Botella = Prefab ("b");
		Host.Run (3.5f);
		Assert.Equal (3, Cuantos ("Botella"));
		theGame.GameOver = true;
		Host.Run (3);
		Assert.Equal (3, Cuantos ("Botella"));
	}

	[Fact]
	public void CreateTrigoSpawnsEveryTwoSecondsAtItsPlace () {
		// With the spawner at (1, 2, 3), 4.5 s gives two wheat balls, and each one sits at the
		// spawner's position.
		Con<CreateTrigo> ("c", 1, 2, 3).BolaTrigo = Prefab ("b");
		Host.Run (4.5f);
		Assert.Equal (2, Cuantos ("BoladeTrigo"));
		Assert.Equal (new Vector3 (1, 2, 3), GameObject.Find ("BoladeTrigo").transform.position);
	}

	[Fact]
	public void MoveHorCreateSwingsAndDropsByScore () {
		MoveHorCreate m = Con<MoveHorCreate> ("m");
		// With score 0 the spawner only moves. Score 1 spawns Bola from the wheat prefab, which
		// the Text marks, and score 7 switches to the bottle prefab, which the AudioSource marks,
		// giving three such spawns in 9.2 s.
		m.distancia = 4;
		m.demora = 0;
		(m.BolaTrigo = Prefab ("trigo")).AddComponent<Text> ();
		(m.CBotella = Prefab ("botella")).AddComponent<AudioSource> ();
		Host.Run (3.2f);
		Assert.Equal (0, Cuantos ("Bola"));
		Assert.NotEqual (0, m.transform.position.x);

		theGame.score = 1;
		Host.Run (3.2f);
		GameObject bola = GameObject.Find ("Bola");
		Assert.NotNull (bola.GetComponent<Text> ());
		Assert.NotEqual (0, bola.transform.position.x);

		theGame.score = 7;
		Host.Run (9.2f);
		Assert.Equal (3, Host.Objects.Count (o => o.name == "Bola" && o.GetComponent<AudioSource> () != null));
	}

	[Fact]
	public void LifetimesEndOnTimeOrAtOnceAfterGameOver () {
		var trigo = Con<DestroyBolaTrigo> ("t").gameObject;
		var gral = Con<DestroyObjectGral> ("g").gameObject;
		MatarObjeto matar = Con<MatarObjeto> ("m");
		// Each lifetime is checked just before and just after its end. MatarObjeto is alive at 1.9
		// s and gone at 2.1 s. DestroyBolaTrigo is alive at 5.9 s and gone at 6.1 s, so it lasts 6
		// s. DestroyObjectGral is alive at 14.9 s and gone at 15.1 s, so it lasts 15 s.
		matar.tiempo = 2;
		Host.Run (1.9f);
		Assert.True (matar.gameObject != null);
		Host.Run (0.2f);
		Assert.True (matar.gameObject == null);
		Host.Run (3.8f);
		Assert.True (trigo != null);
		Host.Run (0.2f);
		Assert.True (trigo == null);
		Host.Run (8.8f);
		Assert.True (gral != null);
		Host.Run (0.2f);
		Assert.True (gral == null);

		// Once GameOver is set, new lifetime objects are gone after a single step.
		theGame.GameOver = true;
		trigo = Con<DestroyBolaTrigo> ("t").gameObject;
		gral = Con<DestroyObjectGral> ("g").gameObject;
		Host.Step ();
		Assert.True (trigo == null && gral == null);
	}

	[Fact]
	public void DestroyObjectRemovesWheatBallsOnly () {
		// Only the collider named BoladeTrigo is removed on contact with the ground object; the
		// other collider stays.
		Con<DestroyObject> ("suelo").gameObject.AddComponent<Collider> ();
		GameObject trigo = Con<Collider> ("BoladeTrigo").gameObject, otro = Con<Collider> ("otro").gameObject;
		Host.Step ();
		Assert.True (trigo == null);
		Assert.True (otro != null);
	}

	[Fact]
	public void MoveBottle1SlidesLoopsAndGoes () {
		GameObject defensa = new GameObject ("Defense4");
		Func<float, float, MoveBottle1> botella = (x, destino) => {
			MoveBottle1 b = Con<MoveBottle1> ("botella", x);
			b.DestinoBotella = destino;
			b.gameObject.AddComponent<Collider> ();
			return b;
		};
		// b1 starts at 0 heading for 10, b2 starts on the ball at 50, and b3 starts on
		// colliderDelete at -50. b3 must be gone within three steps, and b2 must survive step 175
		// but be gone by step 185. b1 must never reach 10, staying above 7 at its farthest, yet
		// move back at least once.
		MoveBottle1 b1 = botella (0, 10), b2 = botella (50, 100), b3 = botella (-50, 0);
		Con<Collider> ("pelota", 50);
		Con<Collider> ("colliderDelete", -50);
		float mayor = 0;
		bool volvio = false;
		for (int i = 0; i < 60 * 20; i++) {
			Host.Step ();
			volvio |= b1.transform.position.x < mayor;
			mayor = Math.Max (mayor, b1.transform.position.x);
			if (i == 2) {
				Assert.True (b3 == null);
				Assert.True (b2 != null);
			}
			if (i == 175)
				Assert.True (b2 != null);
			if (i == 185)
				Assert.True (b2 == null);
		}
		Assert.True (volvio && mayor > 7 && mayor < 10);

		// Removing Defense4 is expected to end b1 within 0.1 s.
		UnityEngine.Object.Destroy (defensa);
		Host.Run (0.1f);
		Assert.True (b1 == null);
	}

	[Fact]
	public void MoveBeerBarrelWaitsThenGoesBackAndForthOnOneAxis () {
		MoveBeerBarrel b = Con<MoveBeerBarrel> ("barril");
		// For one second with GameBegin false the barrel stays at the origin. Once begun, over 30
		// steps it must stay on the x or y axis with z at 0, reach 8 to 13 along that axis, and
		// then come back more than 5 from its farthest point.
		Host.Run (1);
		Assert.Equal (Vector3.zero, b.transform.position);
		theGame.GameBegin = true;
		var p = new List<Vector3> ();
		for (int i = 0; i < 30; i++) {
			Host.Step ();
			p.Add (b.transform.position);
		}
		Assert.All (p, v => Assert.True (v.z == 0 && Math.Min (Math.Abs (v.x), Math.Abs (v.y)) < 0.01f));
		float lejos = p.Max (v => v.x + v.y);
		Assert.InRange (lejos, 8, 13);
		Assert.True (p.SkipWhile (v => v.x + v.y < lejos).Min (v => v.x + v.y) < lejos - 5);
	}

	[Fact]
	public void MoveDrunkSheriffShootsSlidesAndGoes () {
		Host.SetSeed (10); // both shots draw their line
		AudioSource parlante = Con<AudioSource> ("Parlante");
		MoveDrunkSheriff s = Con<MoveDrunkSheriff> ("s");
		s.Shoot = new AudioClip ();
		s.DrunkLine = Prefab ("linea");
		// After 2 s the Shoot clip must be the first one played on Parlante, with the sheriff
		// between x 1 and 10.78.
		Host.Run (2);
		Assert.Equal (s.Shoot, Host.Played (parlante).First ());
		Assert.InRange (s.transform.position.x, 1, 10.78f);
		// a second shot, higher up, while the first and its line are still there
		MoveDrunkSheriff s2 = Con<MoveDrunkSheriff> ("s2", 0, 3);
		s2.DrunkLine = s.DrunkLine;
		Host.Step ();
		Assert.Equal (2, Cuantos ("DrunkLine"));
		// The first sheriff was made about 2 s earlier, so it must be alive at about 3.9 s and
		// gone by 4.1 s. Two seconds later every DrunkLine is gone too.
		Host.Run (1.9f);
		Assert.True (s != null);
		Host.Run (0.2f);
		Assert.True (s == null);
		Host.Run (2);
		Assert.Equal (0, Cuantos ("DrunkLine"));
	}

	[Fact]
	public void MoveParadeAndMoveTractorLoopTowardTheirDestination () {
		MoveParade parade = Con<MoveParade> ("p", 0);
		MoveTractor tractor = Con<MoveTractor> ("t", 0, 5);
		// Both aim for x 20, and each backward jump in x counts as a loop. The tractor must stay
		// within 0 to 17.5, so it wraps before reaching 20, and it keeps y at 5. In 40 s the
		// parade loops more than 10 times and the tractor at least twice.
		parade.DestinoTren = tractor.DestinoTren = 20;
		int vueltasParade = 0, vueltasTractor = 0;
		for (int i = 0; i < 60 * 40; i++) {
			float p = parade.transform.position.x, t = tractor.transform.position.x;
			Host.Step ();
			Assert.InRange (t, 0, 17.5f);
			vueltasParade += parade.transform.position.x < p ? 1 : 0;
			vueltasTractor += tractor.transform.position.x < t ? 1 : 0;
		}
		Assert.True (vueltasParade > 10 && vueltasTractor >= 2);
		Assert.Equal (5, tractor.transform.position.y);
	}

	[Fact]
	public void MoveTrainWaitsForMoverTrenThenEases () {
		// Nueva does not reset the static moverTren, so once it is set here it stays true for
		// later tests. Until then the train holds at -58.2; afterwards each of 300 steps must move
		// it right while staying below 172.
		MoveTrain tren = Con<MoveTrain> ("Comboio", -58.2f);
		Host.Run (1);
		Assert.Equal (-58.2f, tren.transform.position.x);
		MoveTrain.moverTren = true;
		float antes = tren.transform.position.x;
		for (int i = 0; i < 300; i++) {
			Host.Step ();
			Assert.True (tren.transform.position.x > antes && tren.transform.position.x < 172);
			antes = tren.transform.position.x;
		}
	}

	[Fact]
	public void PingPongMoversGoAndComeBack () {
		MoveObject arriba = Con<MoveObject> ("o");
		Con<MoveHorizontal> ("h");
		MoveGameObject z = Con<MoveGameObject> ("g");
		z.direccion = "z";
		z.DestinoXYZ = 3;
		Func<string, Vector3> donde = n => GameObject.Find (n).transform.position;
		// After 1.5 s and one more step, o is up 1 on y, h is at x -1 and g is at z 3. After
		// another 0.5 s h is at -2. After a further 0.5 s o and g are back at the origin and h is
		// at -1.
		Host.Run (1.5f);
		Host.Step ();
		AssertCerca (new Vector3 (0, 1, 0), donde ("o"));
		AssertCerca (new Vector3 (-1, 0, 0), donde ("h"));
		AssertCerca (new Vector3 (0, 0, 3), donde ("g"));
		Host.Run (0.5f);
		AssertCerca (new Vector3 (-2, 0, 0), donde ("h"));
		Host.Run (0.5f);
		AssertCerca (Vector3.zero, donde ("o"));
		AssertCerca (new Vector3 (-1, 0, 0), donde ("h"));
		AssertCerca (Vector3.zero, donde ("g"));
	}

	[Fact]
	public void GirarPilarTurnsBackAndForthWithANewTurnEveryFiveSeconds () {
		Transform pilar = Con<GirarPilar> ("pilar").transform;
		// After 85 frames the yaw is -90, one second later it is 0, and 239 frames after that its
		// size is 90.
		Host.Run (85 / 60f);
		Assert.InRange (pilar.eulerAngles.y, -90.01f, -89.99f);
		Host.Run (1);
		Assert.InRange (pilar.eulerAngles.y, -0.01f, 0.01f);
		Host.Run (239 / 60f);
		Assert.InRange (Math.Abs (pilar.eulerAngles.y), 89, 91);
	}

	[Fact]
	public void Game3MoveSwingsDefendersAndRunsThePath () {
		// The path is named PathDefensa5 and has two nodes. After 5 s and a step, Defensa5 sits on
		// the first node and Defensa3 at the origin. After 5 s more, Defensa5 is on the second
		// node and Defensa3 and Defensa4 are at x -9 and 9.
		iTweenPath ruta = Con<iTweenPath> ("ruta");
		ruta.pathName = "PathDefensa5";
		ruta.nodes = new List<Vector3> { new Vector3 (0, 0, 10), new Vector3 (10, 0, 10) };
		Game3Move g = Con<Game3Move> ("g");
		g.Defensa3 = new GameObject ("d3");
		g.Defensa4 = new GameObject ("d4");
		g.Defensa5 = new GameObject ("d5");
		Host.Run (5);
		Host.Step ();
		AssertCerca (new Vector3 (0, 0, 10), g.Defensa5.transform.position);
		AssertCerca (Vector3.zero, g.Defensa3.transform.position);
		Host.Run (5);
		AssertCerca (new Vector3 (10, 0, 10), g.Defensa5.transform.position);
		AssertCerca (new Vector3 (-9, 0, 0), g.Defensa3.transform.position);
		AssertCerca (new Vector3 (9, 0, 0), g.Defensa4.transform.position);
	}

	/// <summary>
	/// On failure the message shows both vectors, since the 0.02 distance check alone would not
	/// show which axis is off.
	/// </summary>
	static void AssertCerca (Vector3 esperado, Vector3 real) {
		Assert.True (Vector3.Distance (esperado, real) < 0.02f, "expected " + esperado + ", got " + real);
	}
}

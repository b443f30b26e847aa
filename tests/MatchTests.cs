/*
 * The match tests drive whole levels and a lone theGame through Host's simulated clock, and each
 * one starts from Nueva's reset because theGame keeps its round state in statics. Patear is one
 * kick. Loops of kicks run a level until theGame reports GameOver, and the test then reads the
 * score, juegoGanado and the result panel. The last tests place a bare theGame on an object named
 * Arco so that the clock, the stars and the goal trigger can be checked on their own.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Escena;

// The match: clock, goals, kick and ball, through the example's scene.
public class MatchTests {

	public MatchTests () { Nueva (); }

	/// <summary>
	/// A kick is a click at the screen centre followed by 1.5 s of simulated time, so the ball can
	/// travel and any goal can count before the next kick.
	/// </summary>
	static void Patear () {
		Host.Click (Screen.width / 2f, Screen.height / 2f);
		Host.Run (1.5f);
	}

	[Fact]
	public void BottleLevelIsWonByKicks () {
		MostrarResultado r = Program.Escena (typeof (BottleGameStart1));
		Host.Run (1.2f);
		Assert.Equal ("Score 15 goals to win", GameObject.Find ("lbl_Objetivo").GetComponent<Text> ().text);
		Assert.NotNull (GameObject.Find ("GrupoBotellas"));
		Assert.NotNull (GameObject.Find ("pelota"));
		// The loop stops at the sixth goal, so the checks below see the bottle groups right after
		// that goal, when GrupoBotellas3 is expected to have replaced GrupoBotellas.
		while (theGame.score < 6)
			Patear ();
		Assert.Null (GameObject.Find ("GrupoBotellas"));
		Assert.NotNull (GameObject.Find ("GrupoBotellas3"));
		// Fifteen goals with juegoGanado set mean the level ended in a win, not by running out of
		// time.
		while (!theGame.GameOver)
			Patear ();
		Assert.Equal (15, theGame.score);
		Assert.True (theGame.juegoGanado);
		Assert.Null (GameObject.Find ("GrupoBotellas2"));
		Assert.True (r.ImgComplete.activeSelf && r.BotonSiguiente.activeSelf);
		Assert.Equal (0, Host.Errors);
	}

	[Theory]
	[InlineData (typeof (BarrelGameStart1), 11)]
	[InlineData (typeof (BoxGameStart1), 15)]
	[InlineData (typeof (BrickGameStart), 15)]
	[InlineData (typeof (DesertGame1), 15)]
	[InlineData (typeof (DesertGame2), 15)]
	[InlineData (typeof (DesertGame3), 15)]
	[InlineData (typeof (DesertGame4), 20)]
	[InlineData (typeof (DesertMarathon), 15)]
	[InlineData (typeof (MaratonGame), 37)]
	[InlineData (typeof (OktoberGame1), 15)]
	[InlineData (typeof (OktoberGame2), 15)]
	[InlineData (typeof (OktoberGame3), 20)]
	[InlineData (typeof (Pack4Game3), 10)]
	[InlineData (typeof (Pack4Gmae4), 12)]
	[InlineData (typeof (Pack4Marathon), 15)]
	public void EachLevelIsWonByKicks (System.Type nivel, int goles) {
		MostrarResultado r = Program.Escena (nivel);
		// The 600 s bound on Time.time keeps a level that never ends from looping forever; such a
		// level then fails on juegoGanado.
		while (!theGame.GameOver && Time.time < 600)
			Patear ();
		Assert.True (theGame.juegoGanado);
		Assert.True (r.ImgComplete.activeSelf);
		Assert.Equal (goles, theGame.score);
		Assert.Equal (0, Host.Errors);
	}

	[Fact]
	public void GoalKeeperFollowsTheKick () {
		Program.Escena (typeof (Pack4Marathon));
		// With the keeper at x 2.47, the test expects MoveXSheriff2 to be 2.47 + 1.5 = 3.97 to
		// three places, and the keeper to end up between 3.9 and 3.98.
		MoveGoalKeeper2 portero = Con<MoveGoalKeeper2> ("portero", 2.47f, 1.2f, 15);
		Host.Run (1.2f);
		Host.Click (Screen.width * 0.75f, 100);
		Host.Run (1);
		Assert.Equal (2.47f + 1.5f, kickBallControl.MoveXSheriff2, 3);
		Assert.InRange (portero.transform.position.x, 3.9f, 3.98f);
		Assert.Equal (1, theGame.score);
	}

	[Fact]
	public void ClockRunsOnlyOnceBegunAndEndsInALoss () {
		// While GameBegin is false, five seconds must leave temporizador at its 60 s start.
		Con<theGame> ("Arco");
		Host.Run (5);
		Assert.Equal (60, theGame.temporizador);
		theGame.GameBegin = true;
		// At 59.9 s of a 60 s clock the round is still on; 0.2 s more crosses zero and ends it as
		// a loss with no stars.
		Host.Run (59.9f);
		Assert.False (theGame.GameOver);
		Host.Run (0.2f);
		Assert.True (theGame.GameOver);
		Assert.False (theGame.juegoGanado);
		Assert.Equal (0, theGame.cantidadEstrellas);
	}

	[Theory]
	[InlineData (10, 3)]
	[InlineData (30, 2)]
	[InlineData (50, 1)]
	public void StarsComeFromTheTimeLeftAtTheWin (float jugado, int estrellas) {
		Con<theGame> ("Arco");
		theGame.GameBegin = true;
		Host.Run (jugado);
		// Zeroing temporizador with juegoGanado set ends the round on the next step. The expected
		// stars fall as jugado grows: 10 s gives 3, 30 s gives 2 and 50 s gives 1.
		theGame.temporizador = 0;
		theGame.juegoGanado = true;
		Host.Step ();
		Assert.True (theGame.GameOver);
		Assert.Equal (estrellas, theGame.cantidadEstrellas);
	}

	[Fact]
	public void NoGoalAfterGameOver () {
		// The goal is a trigger collider on Arco, and a collider named pelota appears inside it;
		// with GameOver already true, one step must add no goal and leave the ball in place.
		Con<theGame> ("Arco").gameObject.AddComponent<Collider> ().isTrigger = true;
		theGame.GameBegin = theGame.GameOver = true;
		GameObject pelota = Con<Collider> ("pelota").gameObject;
		Host.Step ();
		Assert.Equal (0, theGame.score);
		Assert.True (pelota != null);
	}
}

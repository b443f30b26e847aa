/*
 * Runs a final level that chains the other levels' obstacle sets into one sequence of stages up to
 * score 37. Each Update tests the score against consecutive ranges. The range holding the score
 * fires its stage once: it destroys the previous stage's object by name, spawns the next one, and
 * resets theGame.temporizador, restaMasTiempo and the next goal. golesTotales and
 * theGame.GolesNextLevel hold the upper bound of the current range. Stage names must match what
 * the next stage destroys.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaratonGame : MonoBehaviour 
{
	
	public GameObject GrupoBotellasNuevas;
	public GameObject GrupoBotellasNuevas2;
	public GameObject GrupoBotellasNuevas3;
	public GameObject Boxes;
	public GameObject Boxes2;
	public GameObject Boxes3;
	public GameObject Wall;
	public GameObject Wall2;
	public GameObject Wall3;
	public GameObject Wall4;
	public GameObject Bricks1;
	public GameObject Bricks2;
	public GameObject Bricks3;
	public GameObject Barrel;
	public GameObject Barrel2;
	public GameObject Barrel3;
	public GameObject Barrel4;


	private bool nivel2;
	private bool nivel3;
	private bool nivel4;
	private bool nivel5;
	private bool nivel6;
	private bool nivel7;
	private bool nivel8;
	private bool nivel9;
	private bool nivel10;
	private bool nivel11;
	private bool nivel12;
	private bool nivel13;
	private bool nivel14;
	private bool nivel15;
	/// <summary>
	/// Flags for the two single-score stages at 35 and 36.
	/// </summary>
	private bool nivel15b;
	private bool nivel15c;
	private bool nivel16;
	private float tiempoJuego;
	private int golesTotales;
	// Use this for initialization
	void Start () 
	{
		tiempoJuego = 0;
		// HighScore holds the overall target of 37, and the label shows it; GolesNextLevel starts
		// at the first stage boundary, 2.
		theGame.HighScore = 37;
		Instantiate (Boxes).name = "Boxes";
		golesTotales = 2;
		theGame.GolesNextLevel = golesTotales;
		GameObject.Find("lbl_Objetivo").GetComponent<Text>().text ="FINAL MATCH!! " +  setupGeneral.labelMarcaXGoles + theGame.HighScore + setupGeneral.labelMarcaXGoles2;

	}
	
	// Update is called once per frame
	void Update () 
	{
		tiempoJuego = tiempoJuego + Time.deltaTime;
		
		// The ranges use >= and <, so only one stage can match a given score. For example, score 3
		// matches this stage and 4 falls into the next. A stage whose range the score never enters
		// never fires.
		if (theGame.score >= 2 && theGame.score < 4) 
		{
			if (nivel2 == false) 
			{
				// Unity defers Destroy to the end of the frame, so the old and new sets both exist
				// for the rest of this frame.
				Destroy (GameObject.Find ("Boxes"));
				Instantiate (GrupoBotellasNuevas).name = "GrupoBotellas";
			
				golesTotales = 4;
				theGame.GolesNextLevel = golesTotales;
				theGame.restaMasTiempo = 1;
				theGame.temporizador = 45;
				nivel2 = true;
				tiempoJuego = 0;

				
			}
			
		}
		
		
		if (theGame.score >= 4 && theGame.score < 6) 
		{
			if (nivel3 ==false) 
			{
				Destroy (GameObject.Find ("GrupoBotellas"));
				Instantiate (GrupoBotellasNuevas3).name = "GrupoBotellas3";
				golesTotales = 6;
				theGame.GolesNextLevel = golesTotales;
				theGame.restaMasTiempo = 1;
				// Some stages also clear theGame.relojInstanciado: this one and the Boxes2, Muro1,
				// Muro3, Muro4, Bricks2 and Barrel4 stages. The others leave it unchanged.
				theGame.relojInstanciado = false;
				theGame.temporizador = 55;
				tiempoJuego = 0;
				nivel3 = true;


				
			}
		}
		
		
		if (theGame.score >= 6 && theGame.score < 8) 
		{
			
			if (nivel4 ==false ) 
			{
				Destroy (GameObject.Find ("GrupoBotellas3"));
				Instantiate (GrupoBotellasNuevas2).name = "GrupoBotellas2";
				theGame.restaMasTiempo = 1;
				nivel4 = true;
				golesTotales = 8;
				theGame.GolesNextLevel = golesTotales;
				// Each stage sets theGame.temporizador to its own fixed value, from 45 up to 90,
				// rather than adding to it as the single-set levels do.
				theGame.temporizador =70;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 8 && theGame.score < 10) 
		{
			if (nivel5 ==false ) 
			{
				Destroy (GameObject.Find ("GrupoBotellas2"));
				Instantiate (Boxes2).name = "Boxes2";
				theGame.restaMasTiempo = 1;
				golesTotales = 10;
				theGame.GolesNextLevel = golesTotales;
				theGame.temporizador = 75;
				theGame.relojInstanciado = false;
				nivel5 = true;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 10 && theGame.score < 12) 
		{
			if (nivel6 ==false ) 
			{
				Destroy (GameObject.Find ("Boxes2"));
				Instantiate (Boxes3).name = "Boxes3";
				theGame.restaMasTiempo = 1;
				nivel6 = true;
				theGame.temporizador = 75;
				golesTotales = 12;
				theGame.GolesNextLevel = golesTotales;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 12 && theGame.score < 14) 
		{
			if (nivel7 ==false ) 
			{
				Destroy (GameObject.Find ("Boxes3"));
				Instantiate (Wall).name = "Muro1";
				golesTotales = 14;
				theGame.GolesNextLevel = golesTotales;
				theGame.relojInstanciado = false;
				theGame.temporizador = 55;
				theGame.restaMasTiempo = 1;
				nivel7 = true;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 14 && theGame.score < 16) 
		{
			if (nivel8 ==false ) 
			{
				Destroy (GameObject.Find ("Muro1"));
				Instantiate (Wall2).name = "Muro2";
				golesTotales = 16;
				theGame.GolesNextLevel = golesTotales;
				theGame.temporizador = 55;
				theGame.restaMasTiempo = 1;
				nivel8 = true;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 16 && theGame.score < 18) 
		{
			if (nivel9 ==false ) 
			{
				Destroy (GameObject.Find ("Muro2"));
				Instantiate (Wall3).name = "Muro3";
				golesTotales = 18;
				theGame.GolesNextLevel = golesTotales;
				theGame.temporizador = 50;
				theGame.restaMasTiempo = 1;
				nivel9 = true;
				tiempoJuego = 0;
				theGame.relojInstanciado = false;


				
			}
		}
		
		if (theGame.score >= 18 && theGame.score < 20) 
		{
			if (nivel10 ==false ) 
			{
				Destroy (GameObject.Find ("Muro3"));
				Instantiate (Wall4).name = "Muro4";
				theGame.restaMasTiempo = 1;
				golesTotales = 20;
				theGame.GolesNextLevel = golesTotales;
				theGame.temporizador = 60;
				nivel10 = true;
				tiempoJuego = 0;
				theGame.relojInstanciado = false;

				
			}
		}
		
		if (theGame.score >= 20 && theGame.score < 22) 
		{
			if (nivel11 ==false ) 
			{
				Destroy (GameObject.Find ("Muro4"));
				Instantiate (Bricks1).name = "Bricks1";
				theGame.restaMasTiempo = 1;
				theGame.temporizador = 55;
				golesTotales = 22;
				theGame.GolesNextLevel = golesTotales;
				nivel11 = true;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 22 && theGame.score < 24) 
		{
			if (nivel12 ==false ) 
			{
				Destroy (GameObject.Find ("Bricks1"));
				theGame.temporizador = 50;
				Instantiate (Bricks2).name = "Bricks2";
				theGame.restaMasTiempo = 1;
				golesTotales = 24;
				theGame.GolesNextLevel = golesTotales;
				theGame.relojInstanciado = false;
				nivel12 = true;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 24 && theGame.score < 26) 
		{
			if (nivel13 ==false ) 
			{
				Destroy (GameObject.Find ("Bricks2"));
				Instantiate (Bricks3).name = "Bricks3";
				theGame.restaMasTiempo = 1;
				nivel13 = true;
				theGame.temporizador = 50;
				golesTotales = 26;
				theGame.GolesNextLevel = golesTotales;
				tiempoJuego = 0;


				
			}
		}
		
		// This range is six scores wide, 26 to 31, so the goal jumps from 26 to 32. This stage
		// also removes the scene object named LimiteInterno.
		if (theGame.score >= 26 && theGame.score < 32) 
		{
			if (nivel14 ==false ) 
			{
				Destroy (GameObject.Find ("Bricks3"));
				Destroy (GameObject.Find ("LimiteInterno"));
				Instantiate (Barrel).name = "Barrel";
				theGame.temporizador = 90;
				theGame.restaMasTiempo = 1;
				golesTotales = 32;
				theGame.GolesNextLevel = golesTotales;
				nivel14 = true;
				tiempoJuego = 0;


				
			}
		}
		
		
		// From here the stages add barrels without destroying earlier ones, so they pile up. The
		// ranges narrow to 3, 1 and 1 scores.
		if (theGame.score >= 32 && theGame.score < 35) 
		{
			
			if (nivel15 ==false ) 
			{
				Instantiate (Barrel2).name = "Barrel2";
				theGame.restaMasTiempo = 1;
				nivel15 = true;
				theGame.temporizador = 90;
				golesTotales = 35;
				theGame.GolesNextLevel = golesTotales;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 35 && theGame.score < 36) 
		{
			
			if (nivel15b ==false ) 
			{
				Instantiate (Barrel3).name = "Barrel3";
				theGame.restaMasTiempo = 1;
				nivel15b = true;
				theGame.temporizador = 55;
				golesTotales = 36;
				theGame.GolesNextLevel = golesTotales;
				tiempoJuego = 0;


				
			}
		}
		
		if (theGame.score >= 36 && theGame.score < 37) 
		{
			
			if (nivel15c ==false ) 
			{
				Instantiate (Barrel4).name = "Barrel4";
				theGame.restaMasTiempo = 1;
				nivel15c = true;
				theGame.temporizador = 55;
				theGame.relojInstanciado = false;
				golesTotales = 37;
				theGame.GolesNextLevel = golesTotales;
				tiempoJuego = 0;


				
			}
		}
		
		// The win stage is guarded by nivel16 so it runs once. It removes Barrel and Barrel2 and
		// sets temporizador to zero.
		if (theGame.score == 37) 
		{

			if (nivel16 ==false ) 
			{
				Destroy (GameObject.Find ("Barrel2"));
				Destroy (GameObject.Find ("Barrel"));
				nivel16 = true;
				theGame.temporizador = 0;
				theGame.juegoGanado = true;
			}
		}
	}
}

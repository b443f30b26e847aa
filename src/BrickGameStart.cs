/*
 * Runs a three-stage brick level. Start spawns the first wall named "Bricks" and shows the 15-goal
 * target. Update swaps to Bricks2 at score 5 and Bricks3 at score 10, each stage destroying the
 * previous one by its given name.
 */
using UnityEngine;
using UnityEngine.UI;

public class BrickGameStart : MonoBehaviour 
{
	public GameObject Bricks1;
	public GameObject Bricks2;
	public GameObject Bricks3;
	private bool SegundoGrupo;
	private bool TercerGrupo;
	private float tiempoJuego;

	void Start () 
	{
		Instantiate (Bricks1).name = "Bricks";
		tiempoJuego = 0;
		theGame.HighScore = 15;
		theGame.GolesNextLevel = 15;
		GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel + setupGeneral.labelMarcaXGoles2;

	}

	void Update () 
	{

		tiempoJuego = tiempoJuego + Time.deltaTime;

		// Unlike the bottle and box levels, these swaps leave theGame.temporizador unchanged.
		if (theGame.score == 5) 
		{
			if (SegundoGrupo == false) 
			{
				Destroy (GameObject.Find ("Bricks"));
				Instantiate (Bricks2).name = "Bricks2";
				SegundoGrupo = true;
			}

		}


		if (theGame.score == 10) 
		{
			if (TercerGrupo == false) 
			{
				Destroy (GameObject.Find ("Bricks2"));
				Instantiate (Bricks3).name = "Bricks3";
				TercerGrupo = true;
			}
		}



		// This block is unguarded and repeats every frame while the score is 15.
		if (theGame.score == 15) 
		{
			tiempoJuego = 0;
			theGame.temporizador = 0;
			theGame.juegoGanado = true;
			SegundoGrupo = false;
			TercerGrupo = false;
		} 
	}
}

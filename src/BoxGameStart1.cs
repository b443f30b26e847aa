/*
 * Runs the same three-stage pattern for boxes. Start spawns the first box set and shows the
 * 15-goal target. Update replaces the set at scores 5 and 10, each time adding 2 to
 * theGame.temporizador, and marks the win at 15.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoxGameStart1 : MonoBehaviour 
{

	public GameObject Boxes;
	public GameObject Boxes2;
	public GameObject Boxes3;
	private bool SegundoGrupo;
	private bool TercerGrupo;
	private float tiempoJuego;


	void Start () 
	{
		Instantiate (Boxes).name = "Boxes";
		theGame.HighScore = 15;
		theGame.GolesNextLevel = 15;
		GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel + setupGeneral.labelMarcaXGoles2;

	}

	void Update () 
	{
			tiempoJuego = tiempoJuego + Time.deltaTime;
		if (theGame.score == 5) 
		{
			if (SegundoGrupo == false) 
			{
				Destroy (GameObject.Find ("Boxes"));
				Instantiate (Boxes2).name = "Boxes2";
				SegundoGrupo = true;
				theGame.temporizador = theGame.temporizador + 2;

			}

		}


		if (theGame.score == 10) {
			
			if (TercerGrupo == false) {
				Destroy (GameObject.Find ("Boxes2"));
				Instantiate (Boxes3).name = "Boxes3";
				TercerGrupo = true;
				theGame.temporizador = theGame.temporizador + 2;

			}
		}































		// There is no guard here, so while the score stays at 15 these assignments repeat every
		// frame, keeping temporizador at 0 and both stage flags cleared.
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

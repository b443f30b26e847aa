/*
 * Runs a three-stage bottle level from the shared theGame.score. Start spawns the first bottle
 * group and shows the 15-goal target. Update swaps groups at scores 5 and 10 and declares the win
 * at 15. Each swap finds the previous group by the name it was given when created, so those names
 * must stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

public class BottleGameStart1 : MonoBehaviour 
{

	public GameObject GrupoBotellasNuevas;
	public GameObject GrupoBotellasNuevas2;
	public GameObject GrupoBotellasNuevas3;
	/// <summary>
	/// One-shot guards, so each stage runs only once while the score stays on its value for many
	/// frames.
	/// </summary>
	private bool SegundoGrupo;
	private bool TercerGrupo;
	private bool CuartoGrupo;
	private float tiempoJuego;


	void Start () 
	{
		Instantiate (GrupoBotellasNuevas).name = "GrupoBotellas";
		theGame.HighScore = 15;
		tiempoJuego = 0;
		theGame.GolesNextLevel = 15;
		GameObject.Find ("lbl_Objetivo").GetComponent<Text> ().text = setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel + setupGeneral.labelMarcaXGoles2;
	}


	void Update () 
	{
				tiempoJuego += Time.deltaTime;
		
		if (theGame.score == 5) 
		{
			if (SegundoGrupo == false) 
			{
				Destroy (GameObject.Find ("GrupoBotellas"));
				
				SegundoGrupo = true;
				// The prefab fields are not used in name order: this stage spawns the third
				// prefab, and the score-10 stage spawns the second.
				Instantiate (GrupoBotellasNuevas3).name = "GrupoBotellas3";

				theGame.temporizador = theGame.temporizador + 2;
			}
		}


		if (theGame.score == 10) 
		{
			if (TercerGrupo == false) {
				Destroy (GameObject.Find ("GrupoBotellas3"));
				
				TercerGrupo = true;
				Instantiate (GrupoBotellasNuevas2).name = "GrupoBotellas2";
				theGame.temporizador = theGame.temporizador + 2;
			}
		}






		if (theGame.score == 15) {

			if (CuartoGrupo == false) {
				CuartoGrupo = true;
				Destroy (GameObject.Find ("GrupoBotellas2"));
				SegundoGrupo = false;
				TercerGrupo = false;
				theGame.temporizador = 0;
				theGame.juegoGanado = true;
			} 
		}
	
	}
}

/*
 * Spawns barrel groups as the shared score climbs and marks the level won at 11. Start creates the
 * first group and sets the score targets, and Update checks theGame.score each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarrelGameStart1 : MonoBehaviour {

	public GameObject Barrel;
	public GameObject Barrel2;
	public GameObject Barrel3;
	public GameObject Barrel4;

	private bool SegundoGrupo = false;
	private bool TercerGrupo = false;
	private bool CuartoGrupo = false;

	//tiempo de juego
	private float tiempoJuego = 0;

	void Start () {

		Instantiate (Barrel).name = "Barrel1";
		theGame.HighScore = 11;
		theGame.GolesNextLevel = 11;

		Destroy (GameObject.Find ("LimiteInterno"));

		tiempoJuego = 0;

		GameObject.Find ("lbl_Objetivo").GetComponent<Text> ().text = setupGeneral.labelMarcaBarriles;


	}

	void Update () {
		tiempoJuego += Time.deltaTime;

		// Each later group spawns once, at scores 6, 9 and 10. The bool flags stop a new copy from
		// spawning on every frame that the score stays at that value.
		if (theGame.score == 6) {
			if (!SegundoGrupo) {
				
				Instantiate (Barrel2).name = "Barrel2";
				SegundoGrupo = true;

			}
		} else if(theGame.score == 9){

			if (!TercerGrupo) {
				TercerGrupo = true;
				Instantiate (Barrel3).name = "Barrel3";
			}

		} else if(theGame.score == 10){

			if(!CuartoGrupo){
				CuartoGrupo= true;
				Instantiate (Barrel4).name = "Barrel4";
			}
		}

		if (theGame.score == 11) {
			theGame.temporizador = 0f;
			theGame.juegoGanado = true;
		}
	}

}

/*
 * Runs a desert level that starts with no obstacles. Update adds cactus groups at scores 5, 10 and
 * 14, adds 2 to theGame.temporizador each time, and marks the win at 15. Spawning and motion are
 * split: a stage only creates and names objects, and separate blocks later start iTween ping-pong
 * loops on them once theGame.GameBegin is true. The motion blocks look objects up by name, so
 * stage names and searched names must match.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesertGame1 : MonoBehaviour 
{
	public GameObject Sheriff;
	public GameObject Cactus1;
	public GameObject Cactus2;
	public GameObject Cactus3;
	public GameObject Cactus4;
	public GameObject Cactus5;
	private bool SegundoGrupo;
	private bool IniciarMover1;
	private bool IniciarMover2;
	private bool TercerGrupo;
	private bool CuartoGrupo;
	private float tiempoJuego;

	void Start () 
	{
		theGame.HighScore = 15;
		theGame.GolesNextLevel = 15;
		tiempoJuego = 0;
		GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel  +setupGeneral.labelMarcaXGoles2;
	}

	void Update () 
	{

		tiempoJuego = tiempoJuego + Time.deltaTime;
	
		
		if (theGame.score == 5) 
		{
			if (SegundoGrupo == false) 
			{
				// Three copies of the Cactus5 prefab are renamed Cactus5, Cactus6 and Cactus7, so
				// the motion block and the score-10 stage can find each one.
				Instantiate (Cactus5, new Vector3 (2.63f,1.53f,10.57f), Quaternion.identity).name =  "Cactus5";
				Instantiate (Cactus5, new Vector3 (3.32f,1.53f,10.57f), Quaternion.identity).name =  "Cactus6";
				Instantiate (Cactus5, new Vector3 (1.93f,1.53f,10.57f), Quaternion.identity).name =  "Cactus7";
				SegundoGrupo = true;
				theGame.temporizador = theGame.temporizador + 2;
			}
			
		}  
		
		if (theGame.score == 10) 
		{
			if (TercerGrupo == false) 
			{
				// Removes the three low cacti before this stage's five cacti appear further back,
				// at z 24.2 to 27.8.
				Destroy (GameObject.Find ("Cactus5"));
				Destroy (GameObject.Find ("Cactus6"));
				Destroy (GameObject.Find ("Cactus7"));
				Instantiate (Cactus1, new Vector3 (1.46f,2.86f,27.8f), Quaternion.identity).name =  "Cactus1INICIO";
				Instantiate (Cactus1, new Vector3 (3.05f,3.04f,26.45f), Quaternion.identity).name =  "Cactus1a";
				Instantiate (Cactus2, new Vector3 (-0.01f,2.62f,25.2f), Quaternion.identity).name =  "Cactus2";
				Instantiate (Cactus3, new Vector3 (4.22f,2.78f,24.2f), Quaternion.identity).name =  "Cactus3";
				Instantiate (Cactus4, new Vector3 (5.88f,2.34f,24.2f), Quaternion.identity).name =  "Cactus4";
				TercerGrupo = true;
				theGame.temporizador = theGame.temporizador + 2;
			}
		}
		
		if (theGame.score == 14) 
		{
			if (CuartoGrupo == false) 
			{
				// Clearing this flag lets the motion block start a fresh loop on the re-spawned
				// Cactus5 to Cactus7.
				IniciarMover1 = false;
				Instantiate (Cactus5, new Vector3 (2.63f,1.53f,10.57f), Quaternion.identity).name =  "Cactus5";
				Instantiate (Cactus5, new Vector3 (3.32f,1.53f,10.57f), Quaternion.identity).name =  "Cactus6";
				Instantiate (Cactus5, new Vector3 (1.93f,1.53f,10.57f), Quaternion.identity).name =  "Cactus7";
				CuartoGrupo = true;
				theGame.temporizador = theGame.temporizador + 2;
			}
		}
		
		// There is no guard flag, so these assignments repeat every frame while the score is 15.
		if (theGame.score == 15) 
		{
			tiempoJuego = 0;
			theGame.temporizador = 0;
			theGame.juegoGanado = true;
		}


		// Motion starts only when the object exists, the game has begun and no loop has started
		// yet. With pingPong, each cactus drops 4 units and rises back repeatedly, after a
		// 2-second delay.
		if (GameObject.Find ("Cactus5") && theGame.GameBegin == true && IniciarMover1 == false) 
		{
			IniciarMover1 = true;

			iTween.MoveBy(GameObject.Find ("Cactus5"), iTween.Hash("y", -4, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
			iTween.MoveBy(GameObject.Find ("Cactus6"), iTween.Hash("y", -4, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
			iTween.MoveBy(GameObject.Find ("Cactus7"), iTween.Hash("y", -4, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
		}

		// IniciarMover2 is never cleared, so the five score-10 cacti start their sideways loops
		// only once; each moves by its own x offset, from -7 to 5.
		if (GameObject.Find ("Cactus1INICIO") && theGame.GameBegin == true && IniciarMover2 == false) 
		{
			IniciarMover2 = true;


		iTween.MoveBy(GameObject.Find ("Cactus1INICIO"), iTween.Hash("x", 5, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
		iTween.MoveBy(GameObject.Find ("Cactus1a"), iTween.Hash("x", -2, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
		iTween.MoveBy(GameObject.Find ("Cactus2"), iTween.Hash("x", 4, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
		iTween.MoveBy(GameObject.Find ("Cactus3"), iTween.Hash("x", -3, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
		iTween.MoveBy(GameObject.Find ("Cactus4"), iTween.Hash("x", -7, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
		}
		
	}


}

/*
 * Runs a desert level that adds scenery at scores 3, 6, 9 and 12 and declares the win at 15. Above
 * score 13 it keeps spawning SheriffDrunk on a timer while theGame.temporizador is positive. Once
 * the Cripta pair exists, it starts their ping-pong motion. Parlante is looked up once in Start
 * and must exist before the score-12 stage plays its sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesertGame2 : MonoBehaviour 
{
	public GameObject Sheriff;
	public GameObject Sheriff2;
	public GameObject Cartel1;
	public GameObject Cartel2;
	public GameObject Cartel3;
	public GameObject Cartel4;
	public GameObject Cripta;
	public GameObject SheriffDrunk;
	public AudioClip Campanadas;
	private GameObject Parlante;
	private bool SegundoGrupo;
	private bool TercerGrupo;
	private bool CuartoGrupo;
	private bool QuintoGrupo;
	private float tiempoJuego;
	/// <summary>
	/// Counter for SheriffDrunk spawns; starting at 1 puts the first spawn 4 seconds after the
	/// conditions begin to hold.
	/// </summary>
	private  float TiempoDrunk = 1;
	private bool IniciarMover1;
	void Start () 
	{
		Parlante = GameObject.Find("Parlante");
		theGame.HighScore = 15;
		theGame.GolesNextLevel = 15;
		tiempoJuego = 0;
		GameObject.Find("lbl_Objetivo").GetComponent<Text>().text =  setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel  + setupGeneral.labelMarcaXGoles2;
	}

	void Update () 
	{

		tiempoJuego = tiempoJuego + Time.deltaTime;

		if (theGame.score == 3) 
		{
			if (SegundoGrupo == false) 
			{
				Instantiate (Cartel1).name = "Cartel1";
				Instantiate (Cartel2).name = "Cartel2";
				SegundoGrupo = true;
			}
			
		}
		
		if (theGame.score == 6) 
		{
			if (TercerGrupo == false) 
			{
				Instantiate (Cartel3).name = "Cartel3";
				Instantiate (Cartel4).name = "Cartel4";
				TercerGrupo = true;
			}
		}
		
		if (theGame.score == 9) 
		{
			if (CuartoGrupo == false) 
			{
				Destroy (GameObject.Find ("Cartel1"));
				Instantiate (Sheriff2).name = "Sheriff2";
				CuartoGrupo = true;
			}
		}
		
		
		if (theGame.score == 12) 
		{
			if (QuintoGrupo == false) 
			{
				Parlante.GetComponent<AudioSource>().PlayOneShot(Campanadas);
				Destroy (GameObject.Find ("Cartel2"));
				Instantiate (Cripta, new Vector3 (1.9f,-0.3815094f,9.46f), new Quaternion(-0f,180f,-0f,0)).name = "Cripta1";
				Instantiate (Cripta, new Vector3 (2.946592f,-0.3815094f,9.46f), new Quaternion(-0f,180f,-0f,0)).name = "Cripta2";
				QuintoGrupo = true;
				// Resets tiempoJuego when the crypts appear.
				tiempoJuego = 0;
					}
		}
		
		if (theGame.score == 15) 
		{
			theGame.temporizador = 0;
			theGame.juegoGanado = true;
		}


		if (theGame.score > 13 && theGame.temporizador > 0) 
		{
			TiempoDrunk += Time.deltaTime;
			if (TiempoDrunk >= 5) 
			{
				// A missing Unity object converts to false, so this spawns only when no
				// SheriffDrunk exists. The reset to -3 leaves at least 8 seconds before the next
				// spawn. While one still exists the counter keeps rising, so a replacement appears
				// on the first frame after it is gone.
				if (GameObject.Find ("SheriffDrunk") == false) 
				{
					Instantiate (SheriffDrunk).name = "SheriffDrunk";
					TiempoDrunk = -3;
				}
			}
		}


		// The crypt pair bobs up 1 unit and back after a 2-second delay; IniciarMover1 is never
		// cleared, so this starts only once.
		if (GameObject.Find ("Cripta1") && theGame.GameBegin == true && IniciarMover1 == false) 
		{
			IniciarMover1 = true;
			iTween.MoveBy(GameObject.Find ("Cripta1"), iTween.Hash("y", 1, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
			iTween.MoveBy(GameObject.Find ("Cripta2"), iTween.Hash("y", 1, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));

		}
		
	}
}

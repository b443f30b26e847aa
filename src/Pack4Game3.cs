/*
 * Drives a two-stage barrel level. Start sets the target score, ball spawn point and objective
 * label. At a score of 3, the camera and spawn point move to a second group of barrels, and at 10
 * the game is flagged as won. The state it changes lives in static fields of theGame,
 * CoordenadasBalon and CreateBallP3.
 */
using UnityEngine;
using UnityEngine.UI;


public class Pack4Game3 : MonoBehaviour
{
    float tiempoJuego;
    GameObject camara1;
    bool SegundoGrupo;
    public static float anguloY;

    // Use this for initialization
    void Start ()
    {
        camara1 = GameObject.Find("Main Camera");

        tiempoJuego = 0;
        theGame.HighScore = 10;
        theGame.GolesNextLevel = 10;
        Destroy(GameObject.Find("LimiteInterno"));
        CoordenadasBalon.Coordenadas = new Vector3(2.46f, 1.196259f, -37.86234f);        
        GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaBarriles;
    }
	
	// Update is called once per frame
	void Update ()
    {        
        tiempoJuego += Time.deltaTime;        
        if (theGame.score == 3)
        {
            anguloY = 180;
            camara1.transform.position = new Vector3(2.481088f, 2.24f, 5.8f);

            // The score stays at 3 across many frames, so this flag makes the barrel and wall
            // removal, the five extra timer seconds and the tiempoPelota change happen only once.
            if (!SegundoGrupo)
            {
                Destroy(GameObject.Find("Barril1"));                
                Destroy(GameObject.Find("Barril2"));
                Destroy(GameObject.Find("Barril3"));
                Destroy(GameObject.Find("Pared2"));

                CoordenadasBalon.Coordenadas = new Vector3(2.46f, 1.196259f, 11.2f);
                SegundoGrupo = true;
                theGame.temporizador = theGame.temporizador + 5;
                CreateBallP3.tiempoPelota = 0.50f;
            }
        }
        else if (theGame.score == 10)
        {
            theGame.temporizador = 0f;
            theGame.juegoGanado = true;
        }

    }
    public float smooth = 2f;
    public float tiltAngle = 30.0f;

}

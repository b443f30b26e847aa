/*
 * Runs a two-stage level won at a score of 12. At 6, anguloY is set to 90 and the camera moves,
 * and a one-time step relocates the ball spawn, removes Pared1 and adds five timer seconds.
 */
using UnityEngine;
using UnityEngine.UI;


public class Pack4Gmae4 : MonoBehaviour
{
    float tiempoJuego;    
    GameObject camara1;
    bool SegundoGrupo;
    public static float anguloY;
    // Use this for initialization
    void Start()
    {
        camara1 = GameObject.Find("Main Camera");
        tiempoJuego = 0;
        // HighScore and GolesNextLevel both equal the winning score of 12 checked in Update.
        theGame.HighScore = 12;
        theGame.GolesNextLevel = 12;
        Destroy(GameObject.Find("LimiteInterno"));
        CoordenadasBalon.Coordenadas = new Vector3(2.46f, 1.196259f, -37.86234f);
        GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaBarriles;
    }

    // Update is called once per frame
    void Update()
    {
        tiempoJuego += Time.deltaTime;
        
        if (theGame.score == 6)
        {
            anguloY = 90;
            camara1.transform.position = new Vector3(2.481088f, 2.24f, -24.76f);
            // The score stays at 6 over many frames, so without this flag the timer would gain
            // five seconds on every frame.
            if (!SegundoGrupo)
            {
                CoordenadasBalon.Coordenadas = new Vector3(2.46f, 1.196259f, -19.93f);
                Destroy(GameObject.Find("Pared1"));
                SegundoGrupo = true;
                theGame.temporizador = theGame.temporizador + 5;
                CreateBallP3.tiempoPelota = 0.50f;
            }
        }
        if (theGame.score == 12)
        {
            theGame.temporizador = 0f;
            theGame.juegoGanado = true;
        }
    }
    public float smooth = 2f;
    public float tiltAngle = 30.0f;
}

/*
 * Drives one level's stages from the shared score. Start sets the goal and high score to 15 and
 * writes the goal into the objective label. Each frame, Update compares theGame.score with fixed
 * thresholds: at 5, 10 and 12 it spawns sign prefabs or the second sheriff, once per stage; at 15
 * it zeroes the timer and marks the game won. Once the spawned signs can be found by name and
 * theGame.GameBegin is set, it starts their looping iTween motion a single time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DesertGame3 : MonoBehaviour
{
    public GameObject Sheriff;
    public GameObject Sheriff2;
    public GameObject Cartel1;
    public GameObject Cartel2;
    public GameObject Cartel3;
    public GameObject Cartel4;
    public GameObject Cartel5;

    /// <summary>
    /// The score can stay at a threshold for many frames, and these flags keep each stage's prefabs
    /// from being instantiated on every one of them.
    /// </summary>
    private bool SegundoGrupo = false;
    private bool TercerGrupo = false;
    private bool CuartoGrupo = false;
    private float tiempoJuego;
    private bool IniciarMover1, IniciarMover2;

    // Use this for initialization
    void Start()
    {
        theGame.HighScore = 15;
        tiempoJuego = 0;
        theGame.GolesNextLevel = 15;
        GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel + setupGeneral.labelMarcaXGoles2;
    }

    // Update is called once per frame
    void Update()
    {
        tiempoJuego += Time.deltaTime;

        if (theGame.score == 5)
        {
            if (!SegundoGrupo)
            {
                Instantiate(Cartel1).name = "Cartel1";
                Instantiate(Cartel2).name = "Cartel2";
                SegundoGrupo = true;
            }

        }
        else if (theGame.score == 10)
        {
            if (!TercerGrupo)
            {
                Instantiate(Cartel3).name = "Cartel3";
                Instantiate(Cartel4).name = "Cartel4";
                Instantiate(Cartel5).name = "Cartel5";
                TercerGrupo = true;
            }

        }
        else if (theGame.score == 12)
        {
            if (!CuartoGrupo)
            {
                Instantiate(Sheriff2).name = "Sheriff2";
                CuartoGrupo = true;
            }

        }
        else if (theGame.score == 15)
        {
            // This branch has no flag, so it rewrites both values on every frame the score stays
            // at 15.
            theGame.temporizador = 0;
            theGame.juegoGanado = true;
        }

        // The Find relies on the name given at instantiation, so this starts only after score 5
        // has spawned Cartel1. The two signs then ping-pong 6 units in opposite x directions.
        if (GameObject.Find("Cartel1") && theGame.GameBegin && !IniciarMover1)
        {
            IniciarMover1 = true;
            iTween.MoveBy(GameObject.Find("Cartel1"), iTween.Hash("x", -6, "easeType", "easeInOutExpo",
            "loopType", "pingPong", "delay", 2));
            iTween.MoveBy(GameObject.Find("Cartel2"), iTween.Hash("x", 6, "easeType", "easeInOutExpo",
            "loopType", "pingPong", "delay", 2));
        }

        if (GameObject.Find("Cartel3") && theGame.GameBegin && !IniciarMover2)
        {
            IniciarMover2 = true;
            iTween.MoveBy(GameObject.Find("Cartel3"), iTween.Hash("y", -1, "easeType", "easeInOutExpo",
            "loopType", "pingPong", "delay", 2));
            iTween.MoveBy(GameObject.Find("Cartel4"), iTween.Hash("y", -1, "easeType", "easeInOutExpo",
            "loopType", "pingPong", "delay", 2));
            iTween.MoveBy(GameObject.Find("Cartel5"), iTween.Hash("y", -1, "easeType", "easeInOutExpo",
            "loopType", "pingPong", "delay", 2));
        }
    }
}

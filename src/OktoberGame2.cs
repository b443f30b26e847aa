/*
 * Stages a level by score. Start spawns Portero1 and Defense1, sets the goal and high score to 15,
 * and fills the objective label. At 5 a Defense3 instance replaces Defense1, and at 10 Defense4 is
 * spawned; each runs once and adds 2 to the timer. At 15 the timer is zeroed and the win flag set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OktoberGame2 : MonoBehaviour
{
    public GameObject GoalKeeper;
    public GameObject Defense1;
    public GameObject Defense2;
    public GameObject GoalKeeper2;
    public GameObject Defense3;
    public GameObject Defense3a;
    public GameObject Defense4;
    public GameObject Defense5;

    private bool SegundoGrupo = false;
    private bool IniciarMover1;
    private bool TercerGrupo = false;
    private float tiempoJuego;

    // Use this for initialization
    void Start()
    {
        Instantiate(GoalKeeper).name = "Portero1";
        Instantiate(Defense1).name = "Defense1";
        theGame.HighScore = 15;
        theGame.GolesNextLevel = 15;
        tiempoJuego = 0;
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
                // Finding by the name given in Start ties this Destroy to the spawned copy rather
                // than to the Defense1 prefab.
                Destroy(GameObject.Find("Defense1"));
                Instantiate(Defense3).name = "Defense3";

                SegundoGrupo = true;
                theGame.temporizador += 2;
            }

        }
        else if (theGame.score == 10)
        {
            if (!TercerGrupo)
            {
                Instantiate(Defense4).name = "Defense4";
                TercerGrupo = true;
                theGame.temporizador += 2;
            }

        }
        else if (theGame.score == 15)
        {
            tiempoJuego = 0;
            theGame.temporizador = 0;
            theGame.juegoGanado = true;
        }

        // Defense3a is looked up by name; its vertical motion starts once, when it exists and the
        // game has begun.
        if (GameObject.Find("Defense3a") && theGame.GameBegin && !IniciarMover1)
        {
            IniciarMover1 = true;
            iTween.MoveBy(GameObject.Find("Defense3a"), iTween.Hash("y", 2.5, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
        }
    }
}

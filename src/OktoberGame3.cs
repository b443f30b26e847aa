/*
 * Stages a level to 20 goals mostly by moving scene defenders into play. At 5, 10 and 15 it lifts
 * defenders to height 1.94, removing grupoBarriles at 10 and spawning GoalKeeper2 as Sheriff2 at
 * 15. Each stage runs once and adds 2 to the timer. Separately, once a stage's flag is set and
 * GameBegin is true, it starts that stage's looping iTween motion a single time, so motion can
 * begin in a later frame than the lift.
 */
using UnityEngine;
using UnityEngine.UI;

public class OktoberGame3 : MonoBehaviour
{
    public GameObject GoalKeeper;
    public GameObject Defense1;
    public GameObject Defense2;
    public GameObject GoalKeeper2;
    public GameObject Defense3;
    public GameObject Defense4;
    public GameObject Defense5;

    private bool SegundoGrupo = false;
    private bool TercerGrupo = false;
    private bool CuartoGrupo = false;
    private bool IniciarMover1, IniciarMover2, IniciarMover3;
    private float tiempoJuego;

    // Use this for initialization
    void Start()
    {
        Instantiate(GoalKeeper).name = "Portero1";

        theGame.HighScore = 20;
        theGame.GolesNextLevel = 20;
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
                // Only y changes, so each defender rises in place with x and z kept.
                Defense1.transform.position = new Vector3(Defense1.transform.position.x, 1.94f, Defense1.transform.position.z);
                Defense2.transform.position = new Vector3(Defense2.transform.position.x, 1.94f, Defense2.transform.position.z);

                SegundoGrupo = true;
                theGame.temporizador += 2;
            }
        }
        else if (theGame.score == 10)
        {
            if (!TercerGrupo)
            {
                Destroy(GameObject.Find("grupoBarriles"));

                Defense3.transform.position = new Vector3(Defense3.transform.position.x, 1.94f, Defense3.transform.position.z);
                Defense4.transform.position = new Vector3(Defense4.transform.position.x, 1.94f, Defense4.transform.position.z);
                TercerGrupo = true;
                theGame.temporizador += 2;
            }
        }
        else if (theGame.score == 15)
        {
            if (!CuartoGrupo)
            {
                CuartoGrupo = true;

                Instantiate(GoalKeeper2).name = "Sheriff2";

                Defense5.transform.position = new Vector3(Defense5.transform.position.x, 1.94f, Defense5.transform.position.z);

                theGame.temporizador += 2;
            }
        }
        else if (theGame.score == 20)
        {
            // This branch has no flag, so these values are rewritten on each frame the score stays
            // at 20.
            tiempoJuego = 0;
            theGame.temporizador = 0;

            theGame.juegoGanado = true;
        }

        // The path times differ, 5 and 10 seconds, so Defense1 and Defense2 drift out of step on
        // their ping-pong loops.
        if (SegundoGrupo && theGame.GameBegin && !IniciarMover1)
        {
            IniciarMover1 = true;
            iTween.MoveTo(Defense1, iTween.Hash("path", iTweenPath.GetPath("PathDefensa1"),
            "time", 5, "easetype", iTween.EaseType.easeInOutSine, "loopType", "pingPong"));
            iTween.MoveTo(Defense2, iTween.Hash("path", iTweenPath.GetPath("PathDefensa2"),
             "time", 10, "easetype", iTween.EaseType.easeInOutSine, "loopType", "pingPong"));
        }

        // Defense3 and Defense4 swing 9 units in opposite x directions after a 3-second delay.
        if (TercerGrupo && theGame.GameBegin && !IniciarMover2)
        {
            IniciarMover2 = true;
            iTween.MoveBy(Defense3, iTween.Hash("x", -9, "easeType", "easeInOutExpo",
            "loopType", "pingPong", "delay", 3));
            iTween.MoveBy(Defense4, iTween.Hash("x", 9, "easeType", "easeInOutExpo",
            "loopType", "pingPong", "delay", 3));
        }

        // Defense5 runs PathDefensa5 with a time of 15 seconds per leg.
        if (CuartoGrupo && theGame.GameBegin && !IniciarMover3)
        {
            IniciarMover3 = true;
            iTween.MoveTo(Defense5, iTween.Hash("path", iTweenPath.GetPath("PathDefensa5"),
             "time", 15, "easetype", iTween.EaseType.easeInOutSine, "loopType", "pingPong"));
        }
    }
}

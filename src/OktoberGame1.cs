/*
 * Stages one level by score. Start finds sueloTrigo, spawns the first goalkeeper as Portero1, sets
 * high score 20 and goal 15, and fills the objective label. At 5 it activates two defenders. At 10
 * it sets the floor's y to 0.899, removes Portero1, and activates the second goalkeeper and two
 * more defenders. Each of those stages adds 2 to theGame.temporizador once. At 15 it zeroes the
 * timer and sets the win flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OktoberGame1 : MonoBehaviour
{
    public GameObject GoalKeeper;
    public GameObject Defense1;
    public GameObject Defense2;
    public GameObject GoalKeeper2;
    public GameObject Defense3;
    public GameObject Defense3a;

    private bool SegundoGrupo = false;
    private bool IniciarMover1;
    private bool TercerGrupo = false;
    private bool CuartoGrupo = false;
    private GameObject sueloTrigo;
    private float tiempoJuego;

    // Use this for initialization
    void Start()
    {
        sueloTrigo = GameObject.Find("sueloTrigo");
        Instantiate(GoalKeeper).name = "Portero1";
        theGame.HighScore = 20;
        tiempoJuego = 0;
        theGame.GolesNextLevel = 15;
        GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel + setupGeneral.labelMarcaXGoles2;
    }

    // Update is called once per frame
    void Update()
    {
        tiempoJuego += Time.deltaTime;

        // Without the stage flag this branch would rerun while the score stays at 5, adding 2 to
        // the timer on each frame.
        if (theGame.score == 5)
        {
            if (!SegundoGrupo)
            {
                Defense1.SetActive(true);
                Defense2.SetActive(true);

                SegundoGrupo = true;
                theGame.temporizador += 2;
            }

        }
        else if (theGame.score == 10)
        {
            if (!TercerGrupo)
            {
                sueloTrigo.transform.position = new Vector3(sueloTrigo.transform.position.x,
                0.899f, sueloTrigo.transform.position.z);
                Destroy(GameObject.Find("Portero1"));
                GoalKeeper2.SetActive(true);
                Defense3.SetActive(true);
                Defense3a.SetActive(true);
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

        // FarmerToolBeer1 is looked up by name; its 2.5-unit vertical ping-pong starts once, after
        // GameBegin.
        if (GameObject.Find("FarmerToolBeer1") && theGame.GameBegin && !IniciarMover1)
        {
            IniciarMover1 = true;
            iTween.MoveBy(GameObject.Find("FarmerToolBeer1"), iTween.Hash("y", 2.5, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 2));
        }
    }
}

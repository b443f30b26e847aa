/*
 * Schedules a train's runs through a level by score. Start finds the train and speaker objects,
 * sets the goal and high score to 20, plays the bell clip and fills the objective label. At scores
 * 3, 10, 15 and 18, Update writes MoveTrain's static fields and sometimes snaps the train to
 * MoveTrain.posicionInicial, playing the train sound each time. At 20 it zeroes the timer and
 * marks the win. Each stage is guarded by its own flag, and stage 18 clears the earlier flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DesertGame4 : MonoBehaviour
{
    public GameObject Sheriff;
    public GameObject Sheriff2;
    public GameObject Cartel1;
    public GameObject Cartel2;
    public GameObject Cartel3;
    public GameObject Cartel4;
    public GameObject Cartel5;
    public AudioClip campanaTren;
    public AudioClip sonidoTren1;

    private GameObject Parlante;
    private bool SegundoGrupo = false;
    private bool TercerGrupo = false;
    private bool CuartoGrupo = false;
    private bool QuintoGrupo = false;
    private float tiempoJuego;
    GameObject CrazyTrain;

    // Use this for initialization
    void Start()
    {
        // Comboio is found once here and reused whenever a stage snaps the train back to
        // MoveTrain.posicionInicial.
        CrazyTrain = GameObject.Find("Comboio");
        theGame.HighScore = 20;
        theGame.GolesNextLevel = 20;
        tiempoJuego = 0;
        Parlante = GameObject.Find("Parlante");
        Parlante.GetComponent<AudioSource>().PlayOneShot(campanaTren);

        GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel + setupGeneral.labelMarcaXGoles2;
    }

    // Update is called once per frame
    void Update()
    {
        tiempoJuego += Time.deltaTime;

        // Stage 3 also clears QuintoGrupo, so stage 18 can fire again on a later visit.
        if (theGame.score == 3)
        {
            if (!SegundoGrupo)
            {
                Parlante.GetComponent<AudioSource>().PlayOneShot(sonidoTren1);
                MoveTrain.moverTren = true;
                Instantiate(Sheriff2).name = "Sheriff2";
                MoveTrain.incremento = 0;
                MoveTrain.DestinoTren = 172;
                SegundoGrupo = true;
                QuintoGrupo = false;
            }
        }
        else if (theGame.score == 10)
        {
            if (!TercerGrupo)
            {
                MoveTrain.DestinoTren = 2.71f;
                MoveTrain.incremento = 0;
                CrazyTrain.transform.position = MoveTrain.posicionInicial;
                Parlante.GetComponent<AudioSource>().PlayOneShot(sonidoTren1);
                TercerGrupo = true;
            }
        }
        else if (theGame.score == 15)
        {
            if (!CuartoGrupo)
            {
                MoveTrain.DestinoTren = 172;
                MoveTrain.incremento = 0;
                CuartoGrupo = true;
                Parlante.GetComponent<AudioSource>().PlayOneShot(sonidoTren1);
            }
        }
        else if (theGame.score == 18)
        {
            if (!QuintoGrupo)
            {
                CrazyTrain.transform.position = MoveTrain.posicionInicial;
                MoveTrain.DestinoTren = 172;
                Parlante.GetComponent<AudioSource>().PlayOneShot(sonidoTren1);
                MoveTrain.incremento = 0;
                QuintoGrupo = true;

                tiempoJuego = 0;
                // Clearing these flags lets stages 3, 10 and 15 fire again if the score comes back
                // to those values.
                SegundoGrupo = false;
                TercerGrupo = false;
                CuartoGrupo = false;

            }
        }
        else if (theGame.score == 20)
        {
            // This branch has no flag, so both values are rewritten on each frame the score stays
            // at 20.
            theGame.temporizador = 0;
            theGame.juegoGanado = true;
        }
    }
}

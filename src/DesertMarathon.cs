/*
 * Sets up and stages a final match. Start spawns Sheriff2 and the EscenarioWest scenery, sets the
 * goal and high score to 15, and prefixes the objective label with "Final Match!!". Update runs
 * one-shot stages keyed on exact scores: at 5 it spawns PorteroIndio1 as Portero1, at 10 it
 * activates two cacti, and at 13 it destroys that goalkeeper by name and activates two crypts. At
 * 15 it zeroes the timer and sets the win flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DesertMarathon : MonoBehaviour
{
    private bool SegundoGrupo = false;
    private bool TercerGrupo = false;
    private bool CuartoGrupo = false;
    private float tiempoJuego;

    public GameObject PorteroIndio1;
    public GameObject Sheriff;
    public GameObject Sheriff2;
    public GameObject EscenarioWest;
    public GameObject Cactus1;
    public GameObject Cactus2;
    public GameObject Cripta1;
    public GameObject Cripta2;

    private int golesTotales;

    // Use this for initialization
    void Start()
    {
        theGame.HighScore = 15;
        Instantiate(Sheriff2).name = "Sheriff2";
        tiempoJuego = 0;
        Instantiate(EscenarioWest).name = "EscenarioWest";
        golesTotales = 15;
        theGame.GolesNextLevel = golesTotales;
        GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = ("Final Match!! " + setupGeneral.labelMarcaXGoles + theGame.GolesNextLevel + setupGeneral.labelMarcaXGoles2);
    }

    // Update is called once per frame
    void Update()
    {
        tiempoJuego += Time.deltaTime;

        if (theGame.score == 5)
        {
            if (!SegundoGrupo)
            {
                SegundoGrupo = true;
                Instantiate(PorteroIndio1).name = "Portero1";

            }

        }
        else if (theGame.score == 10)
        {
            if (!TercerGrupo)
            {
                TercerGrupo = true;
                Cactus1.SetActive(true);
                Cactus2.SetActive(true);
            }

        }
        else if (theGame.score == 13)
        {
            if (!CuartoGrupo)
            {
                // This Find can locate the spawned instance only because of the name Portero1
                // given at score 5.
                Destroy(GameObject.Find("Portero1"));
                CuartoGrupo = true;
                Cripta1.SetActive(true);
                Cripta2.SetActive(true);
            }

        }
        else if (theGame.score == 15)
        {
            theGame.temporizador = 0;
            theGame.juegoGanado = true;
        }
    }
}

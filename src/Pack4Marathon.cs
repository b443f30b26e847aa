/*
 * Sets up a single-stage final match with a target score of 15. Start fixes the target, spawn
 * point and objective label, and Update zeroes the timer and flags a win when the score equals 15.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pack4Marathon : MonoBehaviour {

    float tiempoJuego;
    // Use this for initialization
    void Start ()
    {
        theGame.HighScore = 15;        
        tiempoJuego = 0;
        theGame.GolesNextLevel = 15;
        Destroy(GameObject.Find("LimiteInterno"));
        CoordenadasBalon.Coordenadas = new Vector3(2.48f, 1.18f, -4.21f);
        GameObject.Find("lbl_Objetivo").GetComponent<Text>().text = "Final Match!! " + setupGeneral.labelMarcaBarriles;
    }
	
	// Update is called once per frame
	void Update ()
    {
        tiempoJuego += Time.deltaTime;
        if (theGame.score == 15)
        {
            theGame.temporizador = 0f;
            theGame.juegoGanado = true;            
        }

    }    
}

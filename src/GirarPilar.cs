/*
 * Swings the object back and forth about its Y axis with an iTween ping-pong rotation, whose
 * direction is picked at random at start and again every five seconds.
 */
using UnityEngine;

public class GirarPilar : MonoBehaviour
{

    float tiempoJuego;
    float sentido;
    // Use this for initialization
    void Start()
    {
        // Integer Random.Range excludes 101, so 1 to 100 is drawn and the 50 even values pick the
        // positive direction.
        if (Random.Range(1, 101) % 2 == 0)
        {
            sentido = 0.25f;
        }
        else
        {
            sentido = -0.25f;
        }
        iTween.RotateBy(this.gameObject, iTween.Hash("y", sentido, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", 0.4));
    }

    // Update is called once per frame
    void Update()
    {        
        tiempoJuego += Time.deltaTime;
        if (tiempoJuego >= 5)
        {
            if (Random.Range(1, 101) % 2 == 0)
            {
                sentido = 0.25f;
            }
            else
            {
                sentido = -0.25f;
            }
            iTween.RotateBy(this.gameObject, iTween.Hash("y", sentido , "easeType", "easeInOutBack", "loopType", "pingPong", "delay", 0.4));
            tiempoJuego = 0;
        }
    }
}

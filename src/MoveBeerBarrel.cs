/*
 * Moves a barrel back and forth along a randomly chosen axis once theGame.GameBegin is set. Each
 * frame it sets a target DestinoObjeto units from posicionInicial along x or y and eases toward it
 * with Vector3.Lerp. Within 5 units of the target, it makes its current spot the new start and
 * reverses the offset sign. When a reversal brings the start back onto the spawn position, it
 * rerolls the axis and counts the return.
 */
using UnityEngine;

public class MoveBeerBarrel : MonoBehaviour
{

    public float speed = 0.2f;
    public float smooth = 5;
    float DestinoObjeto = 13;
    private Vector3 DestinoFinal;
    private int DireccionXYZ = 1;
    private Vector3 posicionInicial;
    private Vector3 posicionOriginal;
    private float incremento;
    private float mitadViaje;
    private float Distancia;
    private float ViajeRecorrido;
    private int contador;
    private float tiempoMover;
    private bool idaVuelta;

    // Use this for initialization
    void Start()
    {
        posicionOriginal = transform.position;
        posicionInicial = transform.position;

        // With int arguments the upper bound of Random.Range is excluded, so values run from 1 to
        // 499; an even value picks x (1) and an odd value picks y (2).
        if (Random.Range(1, 500) % 2 == 0)
            DireccionXYZ = 1;
        else
            DireccionXYZ = 2;
    }

    // Update is called once per frame
    void Update()
    {
        tiempoMover += Time.deltaTime;
        if (theGame.GameBegin)
        {

            if (DireccionXYZ == 1)
            {
                Distancia = Vector3.Distance(posicionInicial, new Vector3(posicionInicial.x + DestinoObjeto, posicionInicial.y, posicionInicial.z));
                ViajeRecorrido = Vector3.Distance(new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(posicionInicial.x + DestinoObjeto, posicionInicial.y, posicionInicial.z));

                DestinoFinal = new Vector3(posicionInicial.x + DestinoObjeto, posicionInicial.y, posicionInicial.z);
            }
            else if (DireccionXYZ == 2)
            {
                Distancia = Vector3.Distance(posicionInicial, new Vector3(posicionInicial.x, posicionInicial.y + DestinoObjeto, posicionInicial.z));
                ViajeRecorrido = Vector3.Distance(new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(posicionInicial.x, posicionInicial.y + DestinoObjeto, posicionInicial.z));
                DestinoFinal = new Vector3(posicionInicial.x, posicionInicial.y + DestinoObjeto, posicionInicial.z);
            }
            else if (DireccionXYZ == 3)
            {
                Distancia = Vector3.Distance(posicionInicial, new Vector3(posicionInicial.x, posicionInicial.y, posicionInicial.z + DestinoObjeto));
                ViajeRecorrido = Vector3.Distance(new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(posicionInicial.x, posicionInicial.y, posicionInicial.z + DestinoObjeto));
                DestinoFinal = new Vector3(posicionInicial.x, posicionInicial.y, posicionInicial.z + DestinoObjeto);
            }
            mitadViaje = Distancia / 2;

            if (mitadViaje >= ViajeRecorrido)
            {
                incremento += 0.00002f;
            }

            // A constant Lerp fraction covers 20% of the remaining gap per frame at speed 0.2.
            // Starting 13 units away, the barrel is 10.4 away after one frame and 8.32 after two,
            // so it slows as it closes in.
            transform.position = Vector3.Lerp(transform.position, DestinoFinal, speed);


            // With DestinoObjeto at 13, the turn happens once the barrel has covered more than 8
            // units of a leg. The new start is wherever the barrel was at that moment.
            if (ViajeRecorrido < 5)
            {
                posicionInicial = transform.position;
                DestinoObjeto *= -1;
                incremento = 0;
                idaVuelta = true;
            }

            // A return counts only when the start coincides with the spawn position after a turn.
            // contador resets at 10 and then flips a coin on reversing the offset sign.
            if (posicionOriginal == posicionInicial && idaVuelta)
            {
                contador++;
                if (Random.Range(1, 101) % 2 == 0)
                    DireccionXYZ = 1;
                else
                    DireccionXYZ = 2;
                if (contador == 10)
                {
                    contador = 0;
                    if (Random.Range(1, 101) % 2 == 0)
                        DestinoObjeto *= -1;
                }
                posicionInicial = transform.position;
                idaVuelta = false;
            }
        }
    }
}

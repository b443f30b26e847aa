/*
 * Moves an object along x toward DestinoTren while the static flag moverParade is set, and snaps
 * it back to its spawn point within 3 units, so it loops. Start turns the flag on, and because it
 * is static it is shared by all instances.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveParade : MonoBehaviour
{
    public float speed = 0.2f;
    public float smooth = 5;
    public float DestinoTren;
    public float PosicionInicio;
    public static bool moverParade;
    private Vector3 posicionInicial;
    private float incremento;
    private float mitadViaje;
    private float Distancia;
    private float ViajeRecorrido;

    void Start()
    {
        moverParade = true;
        posicionInicial = transform.position;
    }

    void Update()
    {
        if (moverParade)
        {
            Distancia = Vector3.Distance(new Vector3(PosicionInicio, transform.position.y, transform.position.z), new Vector3(DestinoTren, transform.position.y, transform.position.z));
            mitadViaje = Distancia / 2;

            ViajeRecorrido = Vector3.Distance(new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(DestinoTren, transform.position.y, transform.position.z));

            // In the second half of the PosicionInicio–DestinoTren span, incremento adds 0.00002
            // per frame to the Lerp fraction speed.
            if (mitadViaje >= ViajeRecorrido)
            {
                incremento += 0.00002f;
            }

            transform.position = Vector3.Lerp(transform.position, new Vector3(DestinoTren, transform.position.y, transform.position.z), speed + incremento);

            // This holds for distances under 3 other than exactly 1. Zeroing incremento makes the
            // next lap start at the base fraction.
            if (ViajeRecorrido < 1 || (ViajeRecorrido > 1 && ViajeRecorrido < 3))
            {
                transform.position = posicionInicial;
                incremento = 0;
            }
        }

    }
}

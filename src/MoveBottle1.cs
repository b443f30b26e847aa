/*
 * Slides a bottle along x from its spawn point toward DestinoBotella, snaps it back near the end
 * and repeats. It removes itself when no object named Defense4 exists, three seconds after hitting
 * pelota, or at once on hitting colliderDelete.
 */
using UnityEngine;

public class MoveBottle1 : MonoBehaviour
{
    public float speed = -25f;
    public float smooth = 5;
    public float DestinoBotella;
    public float PosicionInicio;
    private Vector3 posicionInicial;
    private float incremento;
    private float mitadViaje;
    private float Distancia;
    private float ViajeRecorrido;

    // Use this for initialization
    void Start()
    {
        posicionInicial = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        Distancia = Vector3.Distance(new Vector3(PosicionInicio, transform.position.y, transform.position.z), new Vector3(DestinoBotella, transform.position.y, transform.position.z));
        mitadViaje = Distancia / 2;

        ViajeRecorrido = Vector3.Distance(new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(DestinoBotella, transform.position.y, transform.position.z));

        // Past the halfway mark of the PosicionInicio–DestinoBotella span, incremento grows by
        // 0.000035 per frame. This raises the Lerp fraction above its 0.0015 base, so the bottle
        // speeds up over the second half.
        if (mitadViaje >= ViajeRecorrido)
        {
            incremento += 0.000035f;
        }

        transform.position = Vector3.Lerp(transform.position, new Vector3(DestinoBotella, transform.position.y, transform.position.z), 0.0015f + incremento);

        if (ViajeRecorrido < 1 || (ViajeRecorrido > 1 && ViajeRecorrido < 3))
        {
            transform.position = posicionInicial;
            incremento = 0;
        }

        if (!GameObject.Find("Defense4"))
        {
            Destroy(gameObject);
        }
    }

    private void OnCollisionEnter(Collision theObject)
    {
        if (theObject.gameObject.name == "pelota")
            Destroy(transform.gameObject, 3);
        else if (theObject.gameObject.name == "colliderDelete")
        {
            Destroy(transform.gameObject);
        }
    }
}

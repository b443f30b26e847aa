/*
 * Drives the object along x toward DestinoTren in a loop. Each frame it lerps a small fraction
 * closer, and once it is within three units it snaps back to where it started.
 */
using UnityEngine;

public class MoveTractor : MonoBehaviour {
	public float speed = 0.2f;//(controla la velocidad)
	public float smooth = 5f;//(affects the lerp smooth.)
	public float DestinoTren;
	public float PosicionInicio;
	private Vector3 posicionInicial;
	private float incremento;

	//tren
	private float mitadViaje;
	private float Distancia;
	private float ViajeRecorrido;



	void Start(){


		posicionInicial = this.transform.position;

	}

	void Update () {


		Distancia = Vector3.Distance (new Vector3 (PosicionInicio, this.transform.position.y, this.transform.position.z), new Vector3 (DestinoTren, this.transform.position.y, this.transform.position.z));

		mitadViaje = Distancia/2;

		ViajeRecorrido = Vector3.Distance (new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z), new Vector3 (DestinoTren, this.transform.position.y, this.transform.position.z));


		//Si la cantidad recorrida es mayor a la mitad...
		if(mitadViaje >= ViajeRecorrido){
			// Once the remaining distance is at most half the PosicionInicio-to-DestinoTren span,
			// the lerp fraction grows by 0.00002 per frame, so the object speeds up for the rest
			// of the run.
			incremento += 0.00002f;
		}




		transform.position = Vector3.Lerp (transform.position, new Vector3 (DestinoTren, this.transform.position.y, this.transform.position.z), 0.0015f + incremento);


		if (ViajeRecorrido < 1 || ViajeRecorrido > 1 && ViajeRecorrido < 3 ) {
			transform.position = posicionInicial;
			// Clearing incremento with the reset makes the next run start slowly again.
			incremento = 0f;
		}


	}

}

/*
 * Moves the train along x toward DestinoTren (172) only while the static moverTren is true. Start
 * clears it, and nothing here sets it back, so another script must. The statics also expose the
 * start position and the acceleration.
 */
using UnityEngine;

public class MoveTrain : MonoBehaviour {
	public float speed = 0.2f;//(controla la velocidad)
	public float smooth = 5f;//(affects the lerp smooth.)
	public static float DestinoTren;
	public static float startTime;
	public static Vector3 posicionInicial;
	public static bool moverTren;
	public static float incremento;

	//tren
	private float mitadViaje;
	private float Distancia;
	private float ViajeRecorrido;



	void Start(){

		posicionInicial = this.transform.position;

		DestinoTren = 172f;
		startTime = Time.time;

		moverTren = false;
	}

	void Update () {

		if (moverTren) {
			
			// The halfway mark uses the fixed start x -58.20741. With destination 172 the span is
			// 230.21, so speed-up begins 115.10 units from the end, adding 0.00002 to the fraction
			// each frame.
			Distancia = Vector3.Distance (new Vector3 (-58.20741f, this.transform.position.y, this.transform.position.z), new Vector3 (DestinoTren, this.transform.position.y, this.transform.position.z));

			mitadViaje = Distancia/2;

			ViajeRecorrido = Vector3.Distance (new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z), new Vector3 (DestinoTren, this.transform.position.y, this.transform.position.z));


			//Si la cantidad recorrida es mayor a la mitad...
			if(mitadViaje >= ViajeRecorrido){
				incremento += 0.00002f;
			}


			transform.position = Vector3.Lerp (transform.position, new Vector3 (DestinoTren, this.transform.position.y, this.transform.position.z), 0.0015f + incremento);
													

		}


	}

}

using UnityEngine;

/// <summary>
/// Brings a new ball "pelota" to CoordenadasBalon.Coordenadas tiempoPelota seconds after the last one
/// is gone, while the game is not over.
/// </summary>
public class CreateBallP3 : MonoBehaviour {

	public static float tiempoPelota;
	public GameObject pelota;
	private float tiempo;

	void Awake () {
		tiempoPelota = 1;
	}

	void Update () {
		if (!theGame.GameOver && !GameObject.Find ("pelota")) {
			tiempo += Time.deltaTime;
			if (tiempo >= tiempoPelota) {
				Instantiate (pelota, CoordenadasBalon.Coordenadas, Quaternion.identity).name = "pelota";
				tiempo = 0;
			}
		}
	}
}

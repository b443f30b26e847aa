/*
 * Once theGame.GameOver is set, fills the result panel on every frame. A win shows the complete
 * image, one to three stars from theGame.cantidadEstrellas and the next button. A loss shows the
 * incomplete image, no stars and the reload button.
 */
using UnityEngine;

public class MostrarResultado : MonoBehaviour {
	public GameObject Panel1;
	public GameObject BotonSiguiente;

	public GameObject BotonReload;

	public GameObject ImgComplete;
	public GameObject ImgIncomplete;

	//estrellas

	public GameObject Estrella1;
	public GameObject Estrella2;
	public GameObject Estrella3;

	//el siguiente nivel
	public string SiguienteNivel;

	void Update(){

		if (theGame.GameOver) {
			Panel1.SetActive (true);
			if (theGame.juegoGanado) {
				ImgIncomplete.SetActive (false);
				ImgComplete.SetActive (true);

				switch (theGame.cantidadEstrellas) {

				case 0:
					Estrella1.SetActive (false);
					Estrella2.SetActive (false);
					Estrella3.SetActive (false);
					break;

				case 1 :
					Estrella1.SetActive (true);
					Estrella2.SetActive (false);
					Estrella3.SetActive (false);
					break;

				case 2 :
					Estrella1.SetActive (true);
					Estrella2.SetActive (true);
					Estrella3.SetActive (false);
					break;

				case 3 :
					Estrella1.SetActive (true);
					Estrella2.SetActive (true);
					Estrella3.SetActive (true);
					break;

				// Star counts outside 0–3 fall back to showing a single star.
				default:
					Estrella1.SetActive (true);
					Estrella2.SetActive (false);
					Estrella3.SetActive (false);
					break;

				}

				BotonSiguiente.SetActive (true);

			} else {
				// BotonReload is only switched on here; the win branch leaves it as it is.
				BotonReload.SetActive (true);
				ImgIncomplete.SetActive (true);
				ImgComplete.SetActive (false);
				Estrella1.SetActive (false);
				Estrella2.SetActive (false);
				Estrella3.SetActive (false);
				BotonSiguiente.SetActive (false);

			}
		}

	}

	
}

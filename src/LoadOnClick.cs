/*
 * Button handlers for the menus: scene loading, the pause/options panel, the help panel, the sound
 * toggle and lives purchases. They share state through static fields on theGame and setupGeneral.
 * Every handler that loads a scene clears theGame.GameBegin before the load. Start matches the
 * sound icons to AudioListener.volume.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadOnClick : MonoBehaviour {
	public GameObject Pnl_block;
	public GameObject loadingImage;
	public GameObject SubMenuSetup;
	public GameObject PanelHelp;
	public GameObject Sonido1;
	public GameObject Sonido2;
	public GameObject bpausa;
	public GameObject bplay;

	Text lblAyuda1a;

	void Start () {

		theGame.GameBegin = false;

		// Shows the sound icon matching the current listener volume; the flag is set as
		// ActivarSonido sets it (volume 0 gives true).
		if (AudioListener.volume == 0) {
			AudioListener.volume = 0;
			setupGeneral.SonidoApagado = true;

			if (Sonido2 != null) {
				Sonido2.SetActive (true);
			}

			if (Sonido1 != null) {
				Sonido1.SetActive (false);
			}

		} else {

			setupGeneral.SonidoApagado = false;
			AudioListener.volume = 1;


			if (Sonido1 != null) {
				Sonido1.SetActive (true);
			}

			if (Sonido2 != null) {
				Sonido2.SetActive (false);
			}
		}

	}

	void Update(){

		// Pnl_block is hidden on every frame, so anything that shows it is undone by the next
		// Update.
		if (Pnl_block != null) {
			Pnl_block.SetActive (false);
		}

	}

	//carga nivel
	public void LoadScene (string level){
		loadingImage.SetActive (true);
		theGame.GameBegin = false;
		SceneManager.LoadScene (level);
	}

	public void LoadBuyProducts(string tipoProducto){
		theGame.GameBegin = false;

		// Only "lives" and "levels" change setupGeneral.tipoVentana. Any other string keeps the
		// previous value when BuyProducts loads.
		if (tipoProducto == "lives") {
			setupGeneral.tipoVentana = "lives";
		} else if(tipoProducto == "levels"){
			setupGeneral.tipoVentana = "levels";
		} 

		loadingImage.SetActive (true);

		SceneManager.LoadScene ("BuyProducts");
	}

//mostrar panel opciones
	public void loadSubmenuSetup(){

		if (PanelHelp.activeSelf) {
			PanelHelp.SetActive (false);
		}

		//abrir panel

		if (SubMenuSetup.activeSelf) {

				// Closing the panel resumes time and shows the pause button. Opening it sets
				// timeScale to 0, which freezes time-scaled updates until the panel is closed or
				// DoReplay runs.
				Time.timeScale = 1;
				SubMenuSetup.SetActive (false);
				bpausa.SetActive (true);
				bplay.SetActive (false);

		} else {

			if (!SubMenuSetup.activeSelf) {
				Time.timeScale = 0;
				bpausa.SetActive (false);
				bplay.SetActive (true);
				SubMenuSetup.SetActive (true);
			}
		}

	}

	public void SoundOff (GameObject BotonSonidoOn1){

		if (PanelHelp.activeSelf) {
			PanelHelp.SetActive (false);
		}

		BotonSonidoOn1.SetActive (true);

	}

	public void SoundOn (GameObject BotonSonidoOn2){

		if (PanelHelp.activeSelf) {
			PanelHelp.SetActive (false);
		}

		BotonSonidoOn2.SetActive (false);
	}

	public void ActivarSonido(int accion){

		// accion 2 mutes and accion 1 restores full volume. Any other value changes nothing.
		if(accion == 2){
			AudioListener.volume = 0;
			setupGeneral.SonidoApagado = true;

		}else{

			if(accion == 1){
				AudioListener.volume = 1;
				setupGeneral.SonidoApagado = false;
			}

		}
	}

	public void IrPantallaInicio(){
		theGame.GameBegin = false;
		SceneManager.LoadScene ("mainUi");
	}

	public void Salir(){

		Application.Quit ();
	}

	public void DoReplay(){
		// Time.timeScale is global and survives a scene load. Replay can be pressed while paused,
		// so the scale is reset first.
		Time.timeScale = 1;
		theGame.GameBegin = false;

		SceneManager.LoadScene (Application.loadedLevel);
	}

	public void ShowHelp(){

		//abrir panel

		if (PanelHelp.activeSelf) {
			
			PanelHelp.SetActive (false);

		} else {

			if (!PanelHelp.activeSelf) {
				
				PanelHelp.SetActive (true);

				if (PanelHelp != null) {

					// On any scene other than "index1", the first Text under the help panel gets
					// setupGeneral.labelAyuda1.
					if (SceneManager.GetActiveScene ().name != "index1") {
						
						lblAyuda1a = PanelHelp.GetComponentInChildren<Text> ();

						if (lblAyuda1a != null) {
							lblAyuda1a.text = setupGeneral.labelAyuda1;
						}
					}
				}
			}
		}

	}


	public void SetLive(int cantidad){

		// A negative cantidad lowers the count. The new total is saved under the "CDVJ"
		// PlayerPrefs key.
		setupGeneral.CantidadVidas = setupGeneral.CantidadVidas + cantidad;
		PlayerPrefs.SetInt ("CDVJ",setupGeneral.CantidadVidas);

	}


	public void OpenUrlN(){

		Application.OpenURL ("http://www.gamestudio.example/");

	}


}

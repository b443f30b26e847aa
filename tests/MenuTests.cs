/*
 * The menu tests cover LoadOnClick, MainManager and MostrarResultado, each built on a reset round.
 * Menu makes a LoadOnClick whose GameObject fields Llenar fills with inactive objects, and it puts
 * a Text under PanelHelp, so every check can read activeSelf or the help text directly. Scene
 * loads only show after the next Host.Step, which is why each load is followed by a step before
 * the active scene is read. MainManager is driven by taps at fixed screen points. The result panel
 * tests set GameOver, juegoGanado and cantidadEstrellas by hand and step once.
 */
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Escena;

// Menus, the pause overlay, sound and the result panel.
public class MenuTests {

	public MenuTests () { Nueva (); }

	// A menu with its objects; the help panel holds a Text.
	static LoadOnClick Menu () {
		// Filling every public GameObject field avoids null fields inside LoadOnClick. The Text
		// child is what ShowHelp is later checked against.
		LoadOnClick m = Llenar (Con<LoadOnClick> ("menu"));
		new GameObject ("ayuda").AddComponent<Text> ().transform.parent = m.PanelHelp.transform;
		return m;
	}

	[Theory]
	[InlineData (1f)]
	[InlineData (0f)]
	public void StartShowsTheSoundIconAndUpdateHidesTheBlock (float volumen) {
		// The volume is set before the first step. The test expects Sonido1 to show with sound and
		// Sonido2 when muted, SonidoApagado to mirror the mute, GameBegin to be cleared and
		// Pnl_block to be hidden.
		AudioListener.volume = volumen;
		theGame.GameBegin = true;
		LoadOnClick m = Menu ();
		m.Pnl_block.SetActive (true);
		Host.Step ();
		Assert.Equal (volumen > 0, m.Sonido1.activeSelf);
		Assert.Equal (volumen == 0, m.Sonido2.activeSelf);
		Assert.Equal (volumen == 0, setupGeneral.SonidoApagado);
		Assert.False (theGame.GameBegin);
		Assert.False (m.Pnl_block.activeSelf);
	}

	[Fact]
	public void LoadSceneShowsLoadingAndLoads () {
		LoadOnClick m = Menu ();
		m.LoadScene ("level2");
		// loadingImage shows at once, while the scene change shows only after the step.
		Assert.True (m.loadingImage.activeSelf);
		Host.Step ();
		Assert.Equal ("level2", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void LoadBuyProductsSetsTheWindowKind () {
		LoadOnClick m = Menu ();
		// An argument other than "lives" is expected to leave tipoVentana unchanged, while "lives"
		// replaces it; the BuyProducts load is checked after the step.
		setupGeneral.tipoVentana = "levels";
		m.LoadBuyProducts ("other");
		Assert.Equal ("levels", setupGeneral.tipoVentana);
		m.LoadBuyProducts ("lives");
		Assert.Equal ("lives", setupGeneral.tipoVentana);
		Host.Step ();
		Assert.Equal ("BuyProducts", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void IrPantallaInicioLoadsMainUi () {
		Menu ().IrPantallaInicio ();
		Host.Step ();
		Assert.Equal ("mainUi", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void DoReplayLoadsTheSceneAgainWithTimeRunning () {
		int cargas = 0;
		// index1 is added first so that level1 gets build index 1. The level1 loader counts its
		// loads and rebuilds the menu each time, so cargas is 2 after DoReplay: one for Host.Load
		// and one for the reload. timeScale is set to 0 first so the test can see DoReplay put it
		// back to 1.
		Host.AddScene ("index1");
		Host.AddScene ("level1", () => { cargas++; Menu (); });
		Host.Load ("level1");
		Time.timeScale = 0;
		GameObject.Find ("menu").GetComponent<LoadOnClick> ().DoReplay ();
		Host.Step ();
		Assert.Equal (1, SceneManager.GetActiveScene ().buildIndex);
		Assert.Equal (2, cargas);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void SalirQuitsAndOpenUrlOpensTheStudio () {
		LoadOnClick m = Menu ();
		// Both calls are checked only through what Host records, not through any scene change.
		m.Salir ();
		m.OpenUrlN ();
		Assert.True (Host.QuitAsked);
		Assert.Equal ("http://www.gamestudio.example/", Host.OpenedUrl);
	}

	[Fact]
	public void SubmenuSetupPausesAndResumes () {
		LoadOnClick m = Menu ();
		m.PanelHelp.SetActive (true);
		// loadSubmenuSetup works as a toggle. The first call hides help, opens SubMenuSetup, swaps
		// bpausa for bplay and stops time; the second call reverses the panel, the buttons and
		// timeScale.
		m.loadSubmenuSetup ();
		Assert.False (m.PanelHelp.activeSelf);
		Assert.True (m.SubMenuSetup.activeSelf && m.bplay.activeSelf && !m.bpausa.activeSelf);
		Assert.Equal (0, Time.timeScale);
		m.loadSubmenuSetup ();
		Assert.True (!m.SubMenuSetup.activeSelf && !m.bplay.activeSelf && m.bpausa.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ShowHelpTogglesAndSetsTheTextExceptOnIndex1 () {
		LoadOnClick m = Menu ();
		Text texto = m.PanelHelp.GetComponentInChildren<Text> ();
		// ShowHelp toggles PanelHelp and writes setupGeneral.labelAyuda1 into its Text.
		m.ShowHelp ();
		Assert.True (m.PanelHelp.activeSelf);
		Assert.Equal (setupGeneral.labelAyuda1, texto.text);
		m.ShowHelp ();
		Assert.False (m.PanelHelp.activeSelf);

		// In scene index1 a new menu is built and ShowHelp must leave its help text null.
		Host.Load ("index1");
		m = Menu ();
		m.ShowHelp ();
		Assert.Null (m.PanelHelp.GetComponentInChildren<Text> ().text);
	}

	[Fact]
	public void SoundButtonsAndActivarSonido () {
		LoadOnClick m = Menu ();
		GameObject boton = new GameObject ("boton");
		m.PanelHelp.SetActive (true);
		// SoundOn hides both the given button and the help panel; SoundOff only shows the button
		// again.
		m.SoundOn (boton);
		Assert.False (boton.activeSelf || m.PanelHelp.activeSelf);
		m.SoundOff (boton);
		Assert.True (boton.activeSelf);

		// Both 2 and 3 are expected to mute and set SonidoApagado; 1 brings the volume back to 1
		// and clears the flag.
		m.ActivarSonido (2);
		Assert.True (AudioListener.volume == 0 && setupGeneral.SonidoApagado);
		m.ActivarSonido (3);
		Assert.True (AudioListener.volume == 0 && setupGeneral.SonidoApagado);
		m.ActivarSonido (1);
		Assert.True (AudioListener.volume == 1 && !setupGeneral.SonidoApagado);
	}

	[Fact]
	public void SetLiveChangesAndSavesLives () {
		// SetLive adds its argument, so 3 plus -1 gives 2, and the same value is expected in
		// PlayerPrefs under the key read here.
		setupGeneral.CantidadVidas = 3;
		Menu ().SetLive (-1);
		Assert.Equal (2, setupGeneral.CantidadVidas);
		Assert.Equal (2, PlayerPrefs.GetInt ("CDVJ", 0));
	}

	[Fact]
	public void MainManagerPausesResumesTogglesSoundAndQuits () {
		// isMute is static on both effect classes, so it is cleared before the test. Each effect
		// gets one clip, and after the first step sound plays at volume 1.
		SoundEffect.isMute = MusicEffect.isMute = false;
		MainManager mm = Con<MainManager> ("gui");
		mm.textures = new List<Texture> { new Texture (), new Texture (), new Texture (), new Texture () };
		AudioSource sonido = Con<AudioSource> ("sonido"), musica = Con<AudioSource> ("musica");
		sonido.gameObject.AddComponent<SoundEffect> ().clips = new[] { new AudioClip () };
		musica.gameObject.AddComponent<MusicEffect> ().clips = new[] { new AudioClip () };
		Host.Step ();
		Assert.True (AudioListener.volume == 1 && sonido.isPlaying);

		// A tap at (50, 1030) stops time, and a second of stepping passes before each follow-up
		// tap. (360, 1030) resumes, and so does a tap far away at (1500, 540); (230, 1030) toggles
		// mute on both effects and the listener; (480, 1030) asks to quit.
		Tap (50, 1030);
		Assert.Equal (0, Time.timeScale);
		Host.Run (1);
		Tap (360, 1030);
		Assert.Equal (1, Time.timeScale);

		Tap (50, 1030);
		Host.Run (1);
		Tap (1500, 540);
		Assert.Equal (1, Time.timeScale);

		Tap (50, 1030);
		Host.Run (1);
		Tap (230, 1030);
		Assert.True (SoundEffect.isMute && MusicEffect.isMute);
		Assert.True (AudioListener.volume == 0 && !sonido.isPlaying && !musica.isPlaying);
		// Opening the pause again while muted keeps the sound off; only the mute tap turns it back
		// on.
		Tap (50, 1030);
		Host.Run (1);
		Assert.True (AudioListener.volume == 0 && !sonido.isPlaying);
		Tap (230, 1030);
		Assert.False (SoundEffect.isMute || MusicEffect.isMute);
		Assert.True (AudioListener.volume == 1 && sonido.isPlaying && musica.isPlaying);

		Tap (50, 1030);
		Host.Run (1);
		Tap (480, 1030);
		Assert.True (Host.QuitAsked);
	}

	[Theory]
	[InlineData (0, 0)]
	[InlineData (1, 1)]
	[InlineData (2, 2)]
	[InlineData (3, 3)]
	[InlineData (5, 1)]
	public void ResultPanelShowsAWin (int cantidad, int estrellas) {
		MostrarResultado r = Llenar (Con<MostrarResultado> ("resultado"));
		// With GameOver false, the first step leaves the panel hidden.
		Host.Step ();
		Assert.False (r.Panel1.activeSelf);
		theGame.GameOver = theGame.juegoGanado = true;
		// Counts 0 to 3 light that many stars in order. A count of 5 is expected to light only the
		// first star, not three.
		theGame.cantidadEstrellas = cantidad;
		Host.Step ();
		Assert.True (r.Panel1.activeSelf && r.ImgComplete.activeSelf && r.BotonSiguiente.activeSelf);
		Assert.False (r.ImgIncomplete.activeSelf || r.BotonReload.activeSelf);
		Assert.Equal (estrellas, new[] { r.Estrella1, r.Estrella2, r.Estrella3 }.Count (e => e.activeSelf));
		Assert.Equal (estrellas > 0, r.Estrella1.activeSelf);
		Assert.Equal (estrellas > 1, r.Estrella2.activeSelf);
	}

	[Fact]
	public void ResultPanelShowsALoss () {
		MostrarResultado r = Llenar (Con<MostrarResultado> ("resultado"));
		theGame.GameOver = true;
		// A loss shows the reload button and the incomplete image and hides every star, even with
		// cantidadEstrellas at 3.
		theGame.cantidadEstrellas = 3;
		Host.Step ();
		Assert.True (r.Panel1.activeSelf && r.BotonReload.activeSelf && r.ImgIncomplete.activeSelf);
		Assert.False (r.ImgComplete.activeSelf || r.BotonSiguiente.activeSelf || r.Estrella1.activeSelf || r.Estrella2.activeSelf || r.Estrella3.activeSelf);
	}
}

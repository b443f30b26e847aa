using UnityEngine;

/// <summary>
/// Shared settings and texts of the game.
/// </summary>
public class setupGeneral {

	// around the goal count: "Score 15 goals to win"
	public static string labelMarcaXGoles = "Score ";
	public static string labelMarcaXGoles2 = " goals to win";
	public static string labelMarcaBarriles = "Kick the ball past the barrels into the goal";
	public static string labelAyuda1 = "Tap the screen to kick the ball into the goal before the time runs out.";
	public static bool SonidoApagado;
	public static string tipoVentana;
	public static int CantidadVidas = PlayerPrefs.GetInt ("CDVJ", 0);
}

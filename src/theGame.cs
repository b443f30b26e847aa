using UnityEngine;

/// <summary>
/// The round's state, on the goal "Arco": counts the goals, runs the clock, ends the game and rates
/// a win by the time that was left.
/// </summary>
public class theGame : MonoBehaviour {

	public static int score;
	public static int HighScore;
	public static int GolesNextLevel;
	public static int cantidadEstrellas;
	public static float temporizador;
	public static bool GameBegin;
	public static bool GameOver;
	public static bool juegoGanado;
	public static int restaMasTiempo;
	public static bool relojInstanciado;

	//tiempo del nivel
	public float tiempoNivel = 60;
	private float tiempoAlGanar;

	void Awake () {
		score = 0;
		GameOver = false;
		juegoGanado = false;
		cantidadEstrellas = 0;
		temporizador = tiempoNivel;
	}

	void Update () {
		if (GameBegin && !GameOver) {
			// The levels zero the clock when they win, so the time left is kept until then.
			if (!juegoGanado)
				tiempoAlGanar = temporizador;
			temporizador -= Time.deltaTime;
			if (temporizador <= 0) {
				temporizador = 0;
				GameOver = true;
				if (juegoGanado) {
					if (tiempoAlGanar > tiempoNivel * 2 / 3)
						cantidadEstrellas = 3;
					else if (tiempoAlGanar > tiempoNivel / 3)
						cantidadEstrellas = 2;
					else
						cantidadEstrellas = 1;
				}
			}
		}
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "pelota" && GameBegin && !GameOver) {
			score++;
			Destroy (other.gameObject);
		}
	}
}

using UnityEngine;

/// <summary>
/// On an object with an AudioSource: plays the game's sounds, a clip for each Sound value. With no
/// such object in the scene, Play and Stop do nothing.
/// </summary>
public class SoundEffect : MonoBehaviour {

	public static bool isMute;
	public AudioClip[] clips;
	private static SoundEffect instancia;

	void Awake () {
		instancia = this;
	}

	public static void Play (Sound nombre) {
		if (instancia)
			Tocar (instancia, instancia.clips [(int)nombre]);
	}

	public static void Stop () {
		if (instancia)
			instancia.GetComponent<AudioSource> ().Stop ();
	}

	// Plays the clip on the object's source, not restarting it while it plays.
	public static void Tocar (Component efecto, AudioClip clip) {
		AudioSource fuente = efecto.GetComponent<AudioSource> ();
		if (fuente.isPlaying && fuente.clip == clip)
			return;
		fuente.clip = clip;
		fuente.Play ();
	}
}

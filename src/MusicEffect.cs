using UnityEngine;

/// <summary>
/// On an object with an AudioSource: plays the game's tunes, a clip for each Music value. With no
/// such object in the scene, Play and Stop do nothing.
/// </summary>
public class MusicEffect : MonoBehaviour {

	public static bool isMute;
	public AudioClip[] clips;
	private static MusicEffect instancia;

	void Awake () {
		instancia = this;
	}

	public static void Play (Music nombre) {
		if (instancia)
			SoundEffect.Tocar (instancia, instancia.clips [(int)nombre]);
	}

	public static void Stop () {
		if (instancia)
			instancia.GetComponent<AudioSource> ().Stop ();
	}
}

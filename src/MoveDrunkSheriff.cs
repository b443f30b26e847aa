/*
 * Slides the object toward x 10.78 and destroys it after four seconds. On start it plays the shot
 * sound, then a random roll either spawns a DrunkLine that lasts four seconds or plays the miss
 * sound.
 */
using UnityEngine;

public class MoveDrunkSheriff : MonoBehaviour {
	public float speed = 0.2f;//(controla la velocidad)
	public float smooth = 5f;//(affects the lerp smooth.)
	public GameObject DrunkLine;

	private float startTime;
	private float journeyLength;

	public Vector3 DestinoSheriff;
	public static bool mover;

	public AudioClip Shoot;
	public AudioClip ShootMiss;
	private GameObject Parlante;
	private float dibujarDrunkLine;

	void Start(){

		Parlante = GameObject.Find ("Parlante");

		startTime = Time.time;

		DestinoSheriff = new Vector3(10.78f,this.transform.position.y,this.transform.position.z);

		journeyLength = Vector3.Distance(this.transform.position, DestinoSheriff);

		// The integer Random.Range returns a value in [0, n), where n is itself in [1, 10), so 0
		// is the most likely roll. Even rolls spawn the line. For example, n = 1 always gives 0.
		dibujarDrunkLine = Random.Range (0,Random.Range (1,10));

		Parlante.GetComponent<AudioSource> ().PlayOneShot (Shoot);

		if (Mathf.RoundToInt (dibujarDrunkLine) % 2  == 0) {

			GameObject clone = Instantiate (DrunkLine);
			clone.name = "DrunkLine";
			Destroy (clone, 4);

		} else {
			if (!Parlante.GetComponent<AudioSource> ().isPlaying) {
				Parlante.GetComponent<AudioSource> ().PlayOneShot (ShootMiss);
			}

		}


		Destroy (this.gameObject,4);

	}

	void Update () {

		float fracJourney = ((Time.time - startTime) * speed) / journeyLength;

		transform.position = Vector3.Lerp(transform.position, DestinoSheriff, fracJourney);


	}
}

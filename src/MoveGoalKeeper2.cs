/*
 * Moves the keeper along x to kickBallControl.MoveXSheriff2 plus factorObjeto whenever canMove2 is
 * raised. The flag is cleared here, and each raise restarts the lerp timer.
 */
using UnityEngine;

public class MoveGoalKeeper2 : MonoBehaviour {
	public float speed = 0.2f;//(controla la velocidad)
	public float smooth = 5f;//(affects the lerp smooth.)
	private Vector3 DestinoPelota;
	private bool mover;

	private float factorObjeto;

	private float startTime;
	private float journeyLength;


	void Start(){


			
	}

	void Update () {

		if (kickBallControl.canMove2 == true) {
			startTime = Time.time;
			DestinoPelota =  new Vector3(kickBallControl.MoveXSheriff2 + factorObjeto,this.transform.position.y,this.transform.position.z);
			journeyLength = Vector3.Distance(this.transform.position, DestinoPelota);
			mover = true;
		}

		if (mover) {
			
			float fracJourney = ((Time.time - startTime) * speed) / journeyLength;

			// The lerp is skipped while the target is at the origin or no time has passed. Because
			// fracJourney grows with elapsed time, each step covers more of the remaining gap.
			if (DestinoPelota.magnitude > 0 && fracJourney > 0) {
				transform.position = Vector3.Lerp (transform.position, DestinoPelota, fracJourney);
			}

			kickBallControl.canMove2 = false;
		}


	}

}

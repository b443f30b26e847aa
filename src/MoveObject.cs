/*
 * Bobs the object one unit up and down forever with iTween.
 */
using UnityEngine;

public class MoveObject : MonoBehaviour {

	void Start () {

		iTween.MoveBy (this.gameObject, iTween.Hash ("y", 1, "easeType", "easeInOutExpo", "loopType", "pingPong","delay", 0.5f));
	}

}

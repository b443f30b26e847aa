/*
 * Destroys its own GameObject tiempo seconds after it starts.
 */
using UnityEngine;

public class MatarObjeto : MonoBehaviour {

	public float tiempo;
	void Start () {
		Destroy(this.gameObject,tiempo);
	}

	void Update () {
		
	}


}

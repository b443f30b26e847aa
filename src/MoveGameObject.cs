/*
 * Ping-pongs the object by DestinoXYZ along the axis named in direccion, using iTween.
 */
using UnityEngine;

public class MoveGameObject : MonoBehaviour {

	public string direccion = "x";
	public float duracion = .50f;
	public float DestinoXYZ;

	void Start () {

		iTween.MoveBy (this.gameObject, iTween.Hash (direccion, DestinoXYZ, "easeType", "easeInOutExpo", "loopType", "pingPong","delay", 0.5f));
	}

}

using UnityEngine;

/// <summary>
/// On the ball: a tap kicks it toward the goal "Arco", at the x that the tap's place across the
/// screen picks across the goal's width, and tells the keeper where it goes.
/// </summary>
public class kickBallControl : MonoBehaviour {

	public static bool canMove2;
	public static float MoveXSheriff2;

	public float anchoArco = 6f;
	public float velocidad = 40f;
	private bool pateado;
	private Vector3 destino;

	void Update () {
		if (Input.GetMouseButtonUp (0) && !pateado && !theGame.GameOver) {
			theGame.GameBegin = true;
			Vector3 arco = GameObject.Find ("Arco").transform.position;
			destino = new Vector3 (arco.x + (Input.mousePosition.x / Screen.width - 0.5f) * anchoArco, arco.y, arco.z);
			MoveXSheriff2 = destino.x;
			canMove2 = true;
			pateado = true;
			Destroy (gameObject, 2);
		}

		if (pateado) {
			transform.position = Vector3.MoveTowards (transform.position, destino, velocidad * Time.deltaTime);
		}
	}
}

using UnityEngine;

/// <summary>
/// The spot where a new ball appears; the scene's ball spot sets it from its own position.
/// </summary>
public class CoordenadasBalon : MonoBehaviour {

	public static Vector3 Coordenadas;

	void Awake () {
		Coordenadas = transform.position;
	}
}

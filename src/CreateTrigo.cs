using UnityEngine;

/// <summary>
/// Spawns a wheat ball every two seconds at this object's position, whether or not the game is
/// over.
/// </summary>
public class CreateTrigo : MonoBehaviour
{

    public GameObject BolaTrigo;

    private float tiempo;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        tiempo += Time.deltaTime;
        if (tiempo > 2)
        {
            // The name "BoladeTrigo" is what DestroyObject checks on collision.
            Instantiate(BolaTrigo, transform.position, Quaternion.identity).name = "BoladeTrigo";
            tiempo = 0;
        }
    }
}

using UnityEngine;

/// <summary>
/// Spawns a bottle once per second while the game is not over.
/// </summary>
public class CreateBottle : MonoBehaviour
{

    public GameObject Botella;

    private float tiempo;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        tiempo += Time.deltaTime;
        if (tiempo > 1 && !theGame.GameOver)
        {
            Instantiate(Botella).name = "Botella";
            // Resetting to zero, not subtracting one, drops the part of the frame past the second,
            // so the interval is slightly over one second.
            tiempo = 0;
        }
    }
}

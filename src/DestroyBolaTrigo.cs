/*
 * Removes its object six seconds after spawning, or at once after game over.
 */
using UnityEngine;

public class DestroyBolaTrigo : MonoBehaviour
{
    void Start()
    {
        if (!theGame.GameOver)
            Destroy(gameObject, 6);
        else
            Destroy(gameObject);
    }
}

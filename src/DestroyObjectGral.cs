using UnityEngine;

/// <summary>
/// Gives an object a 15-second life, or removes it at once if it appears after game over.
/// </summary>
public class DestroyObjectGral : MonoBehaviour
{
    void Start()
    {
        if (!theGame.GameOver)
            Destroy(gameObject, 15);
        else
            Destroy(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
    }
}

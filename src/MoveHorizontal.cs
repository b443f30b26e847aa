using UnityEngine;

/// <summary>
/// Ping-pongs this object 2 units left and back, starting after one second.
/// </summary>
public class MoveHorizontal : MonoBehaviour
{
    void Start()
    {
        iTween.MoveBy(gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo",
        "loopType", "pingPong", "delay", 1));
    }

    // Update is called once per frame
    void Update()
    {
    }
}

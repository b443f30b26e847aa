/*
 * Starts three looping defender motions once, at Start. Defensa3 and Defensa4 ping-pong 9 units in
 * opposite x directions after a 3-second delay. Defensa5 follows the iTweenPath named PathDefensa5
 * over 10 seconds.
 */
using UnityEngine;

public class Game3Move : MonoBehaviour
{
    public GameObject Defensa1;
    public GameObject Defensa2;
    public GameObject Defensa3;
    public GameObject Defensa4;
    public GameObject Defensa5;


    void Start()
    {

        iTween.MoveBy(Defensa3, iTween.Hash("x", -9, "easeType", "easeInOutExpo",
        "loopType", "pingPong", "delay", 3));
        iTween.MoveBy(Defensa4, iTween.Hash("x", 9, "easeType", "easeInOutExpo",
        "loopType", "pingPong", "delay", 3));
        iTween.MoveTo(Defensa5, iTween.Hash("path", iTweenPath.GetPath("PathDefensa5"),
         "time", 10, "easetype", iTween.EaseType.easeInOutSine, "loopType", "pingPong"));
    }

    // Update is called once per frame
    void Update()
    {
    }
}

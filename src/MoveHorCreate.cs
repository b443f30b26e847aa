using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Swings this object along x and drops wheat balls while the score is 1–6, then bottles while it
/// is 7–14.
/// </summary>
public class MoveHorCreate : MonoBehaviour
{

    public GameObject BolaTrigo;
    public GameObject CBotella;
    public float distancia;
    public int demora = 2;
    private bool primero;
    private bool segundo;

    void Start()
    {

        iTween.MoveBy(gameObject, iTween.Hash("x", distancia, "easeType", "easeInOutExpo",
        "loopType", "pingPong", "delay", demora));
    }

    /// <summary>
    /// Each call spawns one object, then schedules the next three seconds later while the score
    /// stays in that object's range, so the chain stops itself outside it.
    /// </summary>
    IEnumerator WaitAndCreate(float waitTime, GameObject objeto)
    {
        yield return new WaitForSeconds(waitTime);
        Instantiate(objeto, transform.position, Quaternion.identity).name = "Bola";
       
        if (objeto == BolaTrigo && theGame.score >= 1 && theGame.score <= 6)
        {
            StartCoroutine(WaitAndCreate(3, BolaTrigo));
        }
        else if (objeto == CBotella && theGame.score >= 7 && theGame.score <= 14)
        {
            StartCoroutine(WaitAndCreate(3, CBotella));
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (theGame.score >= 1 && theGame.score <= 6)
        {
            if (!primero)
            {
                // The flags start each chain once; a wheat chain stops once the score leaves 1–6.
                StartCoroutine(WaitAndCreate(3, BolaTrigo));
                primero = true;
            }
        }
        else if (theGame.score >= 7 && theGame.score <= 14)
        {
            if (!segundo)
            {
                StartCoroutine(WaitAndCreate(3, CBotella));
                segundo = true;
            }
        }
    }
}

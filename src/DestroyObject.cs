using UnityEngine;

/// <summary>
/// Removes any wheat ball that hits this object, matched by name.
/// </summary>
public class DestroyObject : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter(Collision theObject)
    {
        if (theObject.gameObject.name == "BoladeTrigo")
        {
            Destroy(theObject.gameObject);
        }
    }

}

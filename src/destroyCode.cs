using UnityEngine;

public class destroyCode : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Fires only when one of the two colliders is a trigger.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Tag must match "Ground" exactly, case included.
        if (other.gameObject.tag == "Ground")
        {
            print("ground hitted");
            Destroy(gameObject);
        }
    }
}

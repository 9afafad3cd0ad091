using UnityEngine;

public class forcetest : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Applied once at Start using the default Force mode.
        GetComponent<Rigidbody>().AddForce(transform.up * 1000000000000f);
    }

    // Update is called once per frame
    void Update()
    {

    }
}

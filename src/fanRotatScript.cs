/*
 * Spins this object each frame by speed degrees about the local axis named by axis.
 */
using UnityEngine;

public class fanRotatScript : MonoBehaviour
{

    public string axis = "x";
    Vector3 anglee = new Vector3(0, 0, 0);
    public float speed = 1.0f;


    // Update is called once per frame
    void Update()
    {
        if (axis == "x")
        {
            anglee.x = speed;
        }
        if (axis == "y")
        {
            anglee.y = speed;
        }
        if (axis == "z")
        {
            anglee.z = speed;
        }
        // Speed is per frame, so spin rate scales with frame rate.
        transform.Rotate(anglee);
    }
}

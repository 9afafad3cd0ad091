using UnityEngine;

public class hingeSCript : MonoBehaviour
{
    public GameObject JointObject;
    // Use this for initialization
    void Start()
    {
        // With no connected body, the hinge is anchored to a fixed point in the world.
        JointObject.GetComponent<HingeJoint>().connectedBody = null;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

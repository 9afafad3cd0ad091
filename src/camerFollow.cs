using UnityEngine;

public class camerFollow : MonoBehaviour
{
    public Transform target; // Set the target GameObject to follow in the Inspector
    public float distance = 1.0f;	// Set the Distance to follow in the Inspector
    public float height = 2.3f;	// set the Target Height in the Inspector
    public float heightDamping = 1.0f;
    public float rotationDamping = 2.0f;
    public GameObject FpsCamera;
    /// <summary>
    /// Static, so one flag is shared by every camera using this script.
    /// </summary>
    public static bool isCamFollow;
    Vector3 initPos;

    // Use this for initialization
    void Start()
    {
        // Throws in Start if nothing is tagged "bullet"; only the first match is followed.
        target = GameObject.FindGameObjectWithTag("bullet").GetComponent<Transform>();
        transform.position = FpsCamera.transform.position;
    }

    // We use Update to set the position so that we are always uptodate
    void LateUpdate()
    {
        // Clean target management
        if (!target)
            return;
        if (!isCamFollow)
        {
            transform.position = FpsCamera.transform.position;
            return;
        }
        Debug.Log(distance.ToString());
        // Only the target's yaw is tracked; its pitch and roll are ignored.
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // With yaw 0 and distance 1, the camera sits 1 unit along -z from the target.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        Vector3 setPos = transform.position;
        // Height comes from the damped value, not directly from the target.
        setPos.y = currentHeight;
        transform.position = setPos;

        // Always look at the target
        transform.LookAt(target);
    }
}

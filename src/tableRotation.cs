/*
 * Turns the object in place about world up at 20 degrees per second.
 */
using UnityEngine;

public class tableRotation : MonoBehaviour
{
    private void Start() {}

    private void Update()
    {
        base.transform.RotateAround(this.transform.position, Vector3.up, 20 * Time.deltaTime);
    }
}

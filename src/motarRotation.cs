/*
 * Spins the object in place about its negated local up axis at rotateSpeed degrees per second.
 */
using UnityEngine;

public class motarRotation : MonoBehaviour
{
    public int rotateSpeed = 30;

    private void Start() {}

    private void Update()
    {
        base.transform.RotateAround(this.transform.position, -this.transform.up, rotateSpeed * Time.deltaTime);
    }
}

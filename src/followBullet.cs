/*
 * Trails the object tagged bullet from ten units behind it on z, easing toward that spot and
 * always facing the bullet.
 */
using UnityEngine;

public class followBullet : MonoBehaviour
{
    Transform target;
    Vector3 curPos;
    // Use this for initialization
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("bullet").GetComponent<Transform>();
        curPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 TargetPos = new Vector3(target.position.x, target.position.y, target.position.z - 10f);
        // Closes a Time.deltaTime fraction of the gap each frame.
        curPos = Vector3.Lerp(curPos, TargetPos, Time.deltaTime);
        transform.position = curPos;
        transform.LookAt(target);
    }
}

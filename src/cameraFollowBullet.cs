/*
 * Snaps this object onto a shared static target, then eases after it while the static targetFollow
 * flag is set.
 */
using UnityEngine;

public class cameraFollowBullet : MonoBehaviour {

    public static GameObject target;
    public static bool targetFollow;
	// Use this for initialization
	void Start () {
        transform.position = target.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        if (targetFollow)
        {
            Vector3 targetPos = new Vector3(target.transform.position.x, 
                target.transform.position.y, target.transform.position.z - 1.0f);
            // Covers Time.deltaTime*5 of the gap per frame, e.g. 0.1 at 50 fps.
            transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * 5);
        }
	}
}

using UnityEngine;

public class BulletScript : MonoBehaviour
{
    public float lifeTime = 15;
    public int ForceValue = 500;

    // Use this for initialization
    void Start () {
        Destroy(gameObject , lifeTime );
        GetComponent<Rigidbody>().AddForce(transform.forward*ForceValue);


    }
	
	// Update is called once per frame
	void Update () {
        // Spins about its own forward axis at 300 degrees per second.
        transform.RotateAround(transform.position, transform.forward, 300 * Time.deltaTime);

    }


}

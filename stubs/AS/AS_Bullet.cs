// Replacement for the sniper kit's bullet (outside code that cannot be had here), written from its
// callers: a bullet casts a ray along its forward when it starts, hands the hit to the
// AS_BulletHiter on the collider it meets, then destroys its own object.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public int HitStrength = 1;

	void Start ()
	{
		RaycastHit hit;
		if (Physics.Raycast (transform.position, transform.forward, out hit)) {
			for (Transform t = hit.transform; t != null; t = t.parent) {
				AS_BulletHiter hiter = t.GetComponent<AS_BulletHiter> ();
				if (hiter) {
					hiter.OnHit (hit, this);
					break;
				}
			}
		}
		Destroy (gameObject);
	}
}

public class AS_BulletHiter : MonoBehaviour
{
	public GameObject RootObject;
	public GameObject ParticleHit;

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
	}
}

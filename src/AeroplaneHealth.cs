using UnityEngine;

/// <summary>
/// Health of a plane's body. Hit_Body takes the bullet's strength off and sends the messages below.
/// </summary>
public class AeroplaneHealth : MonoBehaviour {
	public int health = 3;
	public float destroyDelay = 3f;

	/// <summary>
	/// The body and its plane go after destroyDelay, so the knock-back is seen first.
	/// </summary>
	void DestroyMeAndParent () {
		Destroy (transform.parent ? transform.parent.gameObject : gameObject, destroyDelay);
	}

	void HitParticleEffect () {
		GameObject effect = (GameObject)Instantiate (Resources.Load ("BasicExplosion"), transform.position, Quaternion.identity);
		Destroy (effect, 1f);
	}
}

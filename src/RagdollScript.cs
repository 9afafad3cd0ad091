using UnityEngine;

/// <summary>
/// EnableRagdoll turns the animator off and lets the bodies below fall.
/// </summary>
public class RagdollScript : MonoBehaviour {
	void EnableRagdoll () {
		GetComponent<Animator> ().enabled = false;
		foreach (Rigidbody body in GetComponentsInChildren<Rigidbody> ()) {
			body.isKinematic = false;
			body.useGravity = true;
		}
	}
}

using UnityEngine;

/// <summary>
/// Spins about its own z axis at speed degrees a second while enabled.
/// </summary>
public class RoundRotation : MonoBehaviour {
	public float speed = 30f;

	void Update () {
		transform.Rotate (new Vector3 (0, 0, speed * Time.deltaTime));
	}
}

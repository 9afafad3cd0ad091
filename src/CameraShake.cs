using UnityEngine;

/// <summary>
/// Shakes the camera by up to amount degrees while enabled.
/// </summary>
public class CameraShake : MonoBehaviour {
	public float amount = 1f;

	void Update () {
		transform.localEulerAngles = new Vector3 (Random.Range (-amount, amount), Random.Range (-amount, amount), 0);
	}
}

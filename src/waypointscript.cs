using UnityEngine;

/// <summary>
/// Flies the plane through wayPoints in order, each leg a linear iTween at Patrolspeed units a
/// second, facing ahead. After the last point the plane has escaped and is destroyed. Hit_Body's
/// iTween.Stop halts a killed plane where it was hit.
/// </summary>
public class waypointscript : MonoBehaviour {
	public Transform[] wayPoints;
	public float Patrolspeed = 5f;
	int current;

	void Start () {
		NextLeg ();
	}

	void NextLeg () {
		if (current >= wayPoints.Length) {
			Destroy (gameObject);
			return;
		}
		Vector3 point = wayPoints [current++].position;
		transform.LookAt (point);
		iTween.MoveTo (gameObject, iTween.Hash ("x", point.x, "y", point.y, "z", point.z, "time", Vector3.Distance (transform.position, point) / Patrolspeed,
			"easetype", iTween.EaseType.linear, "oncomplete", "NextLeg"));
	}
}

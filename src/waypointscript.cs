using UnityEngine;

/// <summary>
/// Flies the plane through wayPoints in order at Patrolspeed units a second, facing ahead. After
/// the last point the plane has escaped and is destroyed. Once a knock-back has given the plane a
/// Rigidbody, physics moves it instead.
/// </summary>
public class waypointscript : MonoBehaviour {
	public Transform[] wayPoints;
	public float Patrolspeed = 5f;
	int current;

	void Update () {
		if (current >= wayPoints.Length || GetComponent<Rigidbody> ()) {
			return;
		}
		Vector3 point = wayPoints [current].position;
		transform.LookAt (point);
		transform.position = Vector3.MoveTowards (transform.position, point, Patrolspeed * Time.deltaTime);
		if (transform.position == point) {
			current++;
			if (current == wayPoints.Length) {
				Destroy (gameObject);
			}
		}
	}
}

/*
 * Spawns planes one after another until maxPlaneCount is reached. Each spawn picks a random start
 * point and waits a random delay. It then instantiates a random plane prefab and gives it the
 * children of a random waypoint group and a random patrol speed. Finally it starts the next spawn.
 */
using UnityEngine;
using System.Collections;

public class LevelManager : MonoBehaviour
{
	public int maxPlaneCount;
	public int minDelayTime;
	public int maxDelayTime;

	public int minPatrolSpeed;

	public int MaxPatrolSpeed;
	public GameObject[] initPos;
	public GameObject[] planes;
	public Transform[] waypoints;
	public bool instantiatePlane;

	int planesCount;






	public Transform[] WaypointGroups;






	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (instantiatePlane) {
			StartCoroutine ("PlaneInstant");
			instantiatePlane = false;

		}
	
	}
	public void TriggerInstantiate(){
		StartCoroutine("PlaneInstant");
	}
	
	IEnumerator PlaneInstant ()
	{
		// planesCount is raised before the delay, so overlapping chains started from Update and
		// TriggerInstantiate still stop at the cap.
		if (planesCount >= maxPlaneCount)
			yield break;
		Transform TempPos;
		TempPos = initPos [Random.Range (0, initPos.Length)].gameObject.transform;
		print ("plane instantiated" + planesCount + "_" + maxPlaneCount);
		planesCount++;
		// Integer Random.Range excludes its maximum, so delays run from minDelayTime to
		// maxDelayTime minus one seconds.
		yield return new WaitForSeconds (Random.Range (minDelayTime, maxDelayTime));
		GameObject newPlane;
		newPlane = Instantiate (planes [Random.Range (0, planes.Length)], TempPos.position, TempPos.rotation) as GameObject;
		
		Transform WaypointParent;
		WaypointParent = WaypointGroups [Random.Range (0, WaypointGroups.Length)];
		
		
		int count;
		count = WaypointParent.childCount;
		waypoints = new Transform[count];
		
		for (int j = 0; j < count; j++) {
			waypoints [j] = WaypointParent.GetChild (j).transform;
		}
		
		
		newPlane.gameObject.GetComponent<waypointscript> ().wayPoints = waypoints;
		newPlane.gameObject.GetComponent<waypointscript> ().Patrolspeed = Random.Range (minPatrolSpeed, MaxPatrolSpeed);
		if (planesCount < maxPlaneCount) {
			StartCoroutine ("PlaneInstant");
		}
	}
	
}

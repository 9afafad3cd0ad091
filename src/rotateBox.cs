using UnityEngine;

public class rotateBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Swings between the starting rotation and -20 degrees on x, one second each way.
		iTween.RotateTo (gameObject,   iTween.Hash ("x", -20, 
		                                            "time", 1, 
		                                            "easeType", iTween.EaseType.linear, 
		                                            "looptype", iTween.LoopType.pingPong));


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

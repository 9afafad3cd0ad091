using UnityEngine;

public class lookatScript : MonoBehaviour {
	GameObject CamTarget = null;
	
	// Use this for initialization
	void Start () {
		
		// "Guncam" is looked up once at Start, so it must already exist in the scene.
		CamTarget = GameObject.Find ("Guncam");
	
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.LookAt(CamTarget.transform);
	
	}

}

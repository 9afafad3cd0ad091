using UnityEngine;

/// <summary>
/// Start and Update are empty, so this behaviour does nothing.
/// </summary>
public class NewTest : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

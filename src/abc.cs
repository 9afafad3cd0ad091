using UnityEngine;

/// <summary>
/// Adds nothing to Manager except empty Start and Update.
/// </summary>
public class abc : Manager {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

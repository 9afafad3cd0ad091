using UnityEngine;

/// <summary>
/// Parents this object under Parent at Start, so Parent must be assigned before then.
/// </summary>
public class Test : MonoBehaviour {
	
	public int CurrentLevel;
	public Transform Parent;
	
	// Use this for initialization
	void Start ()
	{
		transform.parent=Parent.transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

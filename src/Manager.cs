using UnityEngine;

public class Manager : MonoBehaviour {
	public Manager(){
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This is an empty virtual hook for subclasses. The base class does nothing.
	/// </summary>
	public virtual  void some(){
		
	}

}

using UnityEngine;

/// <summary>
/// Has no behaviour. Attaching it only adds this component type to the object.
/// </summary>
public class Theme1Level6 : MonoBehaviour {

	// Use this for initialization
	void Start (){
	
	}
	
	// Update is called once per frame
	void Update (){
	
	}
}

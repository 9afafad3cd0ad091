using UnityEngine;

public class smokeEffect : MonoBehaviour {

	public GameObject Effpostion;
	public GameObject ParticleEffect;
	// Use this for initialization
	void Start () {

		GameObject clone = (GameObject)Instantiate (ParticleEffect, Effpostion.transform.position,Quaternion.identity);
		
		// Parenting makes the effect follow this object and be destroyed along with it.
		clone.transform.parent=this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

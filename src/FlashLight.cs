/*
 * Lowers the attached Light's intensity by LightMult per second, every frame.
 */
using UnityEngine;

public class FlashLight : MonoBehaviour {
	public float LightMult=2;
	void Update () {
		if(!GetComponent<Light>()){
			return;
		}
		GetComponent<Light>().intensity-=LightMult*Time.deltaTime;
	}
}

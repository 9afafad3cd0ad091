/*
 * A click inside the attached GUITexture flips the shared static mute.mute1 flag and swaps the
 * button image to match. The button clip plays on every click, before the flag changes.
 */
using UnityEngine;

public class PauseMuteScript : MonoBehaviour {
	
	public Texture2D muteTex;
	public Texture2D UnMuteTex;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			if (GetComponent<GUITexture>().GetScreenRect ().Contains (Input.mousePosition)) {
					AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip,GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
				// The image shows the new state: muteTex once muting turns on, and UnMuteTex once
				// it turns off.
				if(!mute.mute1){
					transform.GetComponent<GUITexture>().texture=muteTex;
					mute.mute1=true;
				
				}else
				{ transform.GetComponent<GUITexture>().texture=UnMuteTex;
					mute.mute1=false;
				}
			}
		}

	
	}
}

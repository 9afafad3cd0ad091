using UnityEngine;
using System. Collections;



[ExecuteInEditMode]
	public class ScaleFonts : MonoBehaviour {

	public Vector2 offset;
	public float ratio = 10f;


		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		
		void OnGUI (){
			// Width 1080 at ratio 10 gives font size 108.
			float fontsize = Screen.width/ratio;
			GetComponent<GUIText>().fontSize = (int)fontsize;
			// Offset is a fraction of screen size.
			GetComponent<GUIText> ().pixelOffset = new Vector2 (offset.x * Screen.width, offset.y * Screen.height);
		}
	}

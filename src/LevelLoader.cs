/*
 * Shows a level button as unlocked or locked by comparing its Level with the saved unlock count
 * for the current theme. On click, it stores the level and theme, then loads the loading scene.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour
{
	public int Level;
	int CurrentTheme;
	public GameObject Lock;
	public Sprite[] Button;

	
	// Use this for initialization
	void Start ()
	{
		CurrentTheme = PlayerPrefs.GetInt ("CurrentTheme");
		Debug.Log ("jlki" + PlayerPrefs.GetInt ("LevelsUnlocked1"));
		// A missing key reads as 0, so each theme starts with level 1 unlocked.
		if (PlayerPrefs.GetInt ("LevelsUnlocked1") == 0) {
			PlayerPrefs.SetInt ("LevelsUnlocked1", 1);
		}
		if (PlayerPrefs.GetInt ("LevelsUnlocked2") == 0) {
			PlayerPrefs.SetInt ("LevelsUnlocked2", 1);
		}
		if (PlayerPrefs.GetInt ("LevelsUnlocked3") == 0) {
			PlayerPrefs.SetInt ("LevelsUnlocked3", 1);
		}
		
		if (transform.FindChild ("Lock")) {
			Lock = transform.FindChild ("Lock").gameObject;
		
		}
	
	
		// For example, with 3 levels unlocked, Level 3 shows Button[0] and Level 4 shows
		// Button[1].
		if (PlayerPrefs.GetInt ("LevelsUnlocked" + CurrentTheme) >= Level) {
			GetComponent<SpriteRenderer> ().sprite = Button [0];
		} else {
		
			GetComponent<SpriteRenderer> ().sprite = Button [1];
		
		}
	}

	void Update ()
	{
	
	}

	void OnMouseDown ()
	{
		if (PlayerPrefs.GetInt ("LevelsUnlocked" + CurrentTheme) >= Level) {
			
			
			if (mute.mute1 == false) {
				
				AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindGameObjectWithTag ("MainCamera").transform.position);
				
			}
			Debug.Log (Level);
			PlayerPrefs.SetInt ("Level", Level);
			// The loading scene loads this theme scene name once its progress ends.
			LoadingCode.LevelToGo = "Theme" + CurrentTheme;
		
			Application.LoadLevel ("Loading");
		}
		else {
			
			Debug.Log ("LevelLocked");
			
		}
		
		
	}

	void unlockLevels ()
	{
		PlayerPrefs.SetInt ("LevelsUnlocked1", 10);
		PlayerPrefs.SetInt ("LevelsUnlocked2", 10);
		PlayerPrefs.SetInt ("LevelsUnlocked3", 10);
	}

	void LockLevels ()
	{
		PlayerPrefs.SetInt ("LevelsUnlocked1", 1);
		// Themes 2 and 3 get 0, which any button's Start raises back to 1.
		PlayerPrefs.SetInt ("LevelsUnlocked2", 0);
		PlayerPrefs.SetInt ("LevelsUnlocked3", 0);
	}
	


}

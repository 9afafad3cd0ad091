/*
 * Drives a theme button. On start, it raises the saved ThemesUnlocked count from per-theme level
 * progress and hides the child Lock once Theme is within that count. A click stores CurrentTheme
 * and loads LevelSelection only for an unlocked theme.
 */
using UnityEngine;

public class ThemeLoader : MonoBehaviour {

	public int Theme;
	public GameObject Lock;
	
	void Start ()
	{
		if(PlayerPrefs.GetInt("ThemesUnlocked")==0)
			PlayerPrefs.SetInt("ThemesUnlocked",1);
		// Later checks overwrite earlier ones: for example, LevelsUnlocked1 at 12 and
		// LevelsUnlocked2 at 11 end at 3.
		if(PlayerPrefs.GetInt("LevelsUnlocked1")>10)
			PlayerPrefs.SetInt("ThemesUnlocked",2);
		if(PlayerPrefs.GetInt("LevelsUnlocked2")>10)
			PlayerPrefs.SetInt("ThemesUnlocked",3);
		
		if(transform.FindChild("Lock"))
		{
			Lock=transform.FindChild("Lock").gameObject;
		}
		
		if(PlayerPrefs.GetInt("ThemesUnlocked")>=Theme&&Lock)
		{
			Lock.SetActive(false);
		}
	}
	
	void LockAllLevels()
	{
		PlayerPrefs.SetInt("ThemesUnlocked",1);
		PlayerPrefs.SetInt("LevelsUnlocked1",1);
		PlayerPrefs.SetInt("LevelsUnlocked2",1);
		PlayerPrefs.SetInt("LevelsUnlocked3",1);	
	}
	
	void UnLockAllThemes()
	{
		PlayerPrefs.SetInt("ThemesUnlocked",3);
		PlayerPrefs.SetInt("LevelsUnlocked1",0);
		PlayerPrefs.SetInt("LevelsUnlocked2",0);
		PlayerPrefs.SetInt("LevelsUnlocked3",0);	
	}
	
	
	void Update ()
	{
	
	}
	
	void OnMouseDown ()
	{
		if(PlayerPrefs.GetInt("ThemesUnlocked")>=Theme)
		{
			PlayerPrefs.SetInt("CurrentTheme", Theme);
			Application.LoadLevel("LevelSelection");
			Debug.Log("ThemeSelected"+Theme);
		}else
		Debug.Log("ThemeLocked");
	}
}

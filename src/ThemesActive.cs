/*
 * On awake, shows Theme1 for an even saved Level and Theme2 for an odd one, except that Level 1
 * shows Theme1.
 */
using UnityEngine;

public class ThemesActive : MonoBehaviour {

	void Awake ()
	{
		currentlevel=PlayerPrefs.GetInt("Level");
		if(currentlevel%2==0)
		{
			Theme1.SetActive(true);
			Theme2.SetActive(false);
		}else
		{		
			Theme1.SetActive(false);
			Theme2.SetActive(true);
		}
		if(currentlevel==1)
		{		
			Theme1.SetActive(true);
			Theme2.SetActive(false);
		}
	}
	
	public GameObject Theme1;
	public GameObject Theme2;
	
	int currentlevel;


}

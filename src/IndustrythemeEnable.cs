/*
 * At start, all three themes and their dummies are deactivated, and then exactly one theme and
 * dummy pair is activated.
 */
using UnityEngine;

public class IndustrythemeEnable : MonoBehaviour
{

	public GameObject theme1;
	public GameObject theme2;
	public GameObject theme3;
	
	public GameObject theme1Dummy;
	public GameObject theme2Dummy;
	public GameObject theme3Dummy;

	public bool enableTheme1;
	public bool enableTheme2;
	public bool enableTheme3;

	void Start ()
	{
		disableThemes ();
	
		// The flags are checked in order, so theme1 wins over theme2; with neither set, theme3 is
		// activated even if enableTheme3 is false.
		if (enableTheme1) {
			theme1.gameObject.SetActive (true);
			theme1Dummy.gameObject.SetActive (true);
		} else if (enableTheme2) {
			theme2.gameObject.SetActive (true);
			theme2Dummy.gameObject.SetActive (true);
		} else {
			theme3.gameObject.SetActive (true);
			theme3Dummy.gameObject.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Every theme and dummy reference must be assigned, or this throws.
	/// </summary>
	void disableThemes ()
	{
		theme1.gameObject.SetActive (false);
		theme2.gameObject.SetActive (false);
		theme3.gameObject.SetActive (false);
		
		theme1Dummy.gameObject.SetActive (false);
		theme2Dummy.gameObject.SetActive (false);
		theme3Dummy.gameObject.SetActive (false);
	}


}

/*
 * Keeps one music player alive across scene loads: the first instance is kept in the static
 * instance field, and later copies destroy themselves. SceneChanged picks a clip, volume and loop
 * setting from the loaded scene's name and calls Play only when nothing is playing. SpecialCase
 * forces menuBg on. Nothing here reacts to a load by itself, so callers must invoke SceneChanged
 * after each one.
 */
using UnityEngine;
public class dontDestroyMusic : MonoBehaviour {
 
	public static dontDestroyMusic instance ;
	public AudioClip menuBg;
	public AudioClip gunselection;
	public AudioClip levelSelection;
	public AudioClip theme1;
	public AudioClip theme2;
	public AudioClip theme3;
	public AudioClip levelcomplte;
	public AudioClip levelfail;
	
	public AudioSource source;
	
	void Awake () {
		 
		if (instance == null)
		{
			instance = this;
		}
		else
		{
			// Destroy takes effect at the end of the frame, so DontDestroyOnLoad and the source
			// lookup below still run on a duplicate.
			Destroy(gameObject);
		}
		 
		DontDestroyOnLoad (transform.gameObject);
		
		source = GetComponent<AudioSource>();
		
	}
 
	void Update () {
 
	}
	
	public void SpecialCase()
	{
		 // Restarts menuBg unconditionally, unlike SceneChanged, and leaves the volume as it was.
		 GetComponent<AudioSource>().clip=menuBg;
				GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().loop=true;
	}
	
	public void SceneChanged(){
		  // Scene names must match exactly; any other name falls through to the final branch.
		  if(Application.loadedLevelName == "DesertThemeFinal")
		  {
		  		GetComponent<AudioSource>().clip=theme1;
				GetComponent<AudioSource>().volume=0.09f;
				GetComponent<AudioSource>().loop=true;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  }
		 else
		 if(Application.loadedLevelName == "IndustryThemeFinal")
		  {
		  		// An even saved Level uses theme2 and an odd one uses theme3; for example, Level 4
		  		// plays theme2 at volume 0.3.
		  		if(PlayerPrefs.GetInt("Level")%2==0){
				GetComponent<AudioSource>().clip=theme2;
				}
				else{
				GetComponent<AudioSource>().clip=theme3;
				}
				GetComponent<AudioSource>().volume=0.3f;
				GetComponent<AudioSource>().loop=true;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  }
		  else
		  if(Application.loadedLevelName == "Theme3")
		  {
		  		GetComponent<AudioSource>().clip=theme3;
				GetComponent<AudioSource>().volume=1f;
				GetComponent<AudioSource>().loop=true;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  }
		 else
		 if(Application.loadedLevelName == "LevelcompleteNew")
		  {
		  		GetComponent<AudioSource>().clip=levelcomplte;
				GetComponent<AudioSource>().volume=1f;
				// The level complete and level fail clips play once instead of looping.
				GetComponent<AudioSource>().loop=false;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  } 
		  else
		 if(Application.loadedLevelName == "LevelFailNew")
		  {
		  		GetComponent<AudioSource>().clip=levelfail;
				GetComponent<AudioSource>().volume=1f;
				GetComponent<AudioSource>().loop=false;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  } else
		  if(Application.loadedLevelName == "GunselectionNew")
		  {
		  		GetComponent<AudioSource>().clip=gunselection;
				GetComponent<AudioSource>().volume=1f;
				GetComponent<AudioSource>().loop=true;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  } else
		  if(Application.loadedLevelName == "LevelSelectionNew")
		  {
		  		GetComponent<AudioSource>().clip=levelSelection;
				GetComponent<AudioSource>().volume=1f;
				GetComponent<AudioSource>().loop=true;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  }
		  else
		  {
		  		// This is the fallback for every unlisted scene: menuBg at full volume, looping.
		  		GetComponent<AudioSource>().clip=menuBg;
				GetComponent<AudioSource>().volume=1f;
				GetComponent<AudioSource>().loop=true;
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
		  }
	}
	 
}

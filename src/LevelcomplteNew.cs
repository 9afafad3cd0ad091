/*
 * Runs the level-complete screen. Start reads the "Level" preference and picks a coin reward from
 * a per-level table that pays less when GameManagerScript.levelAlreadyPlayed is set. It adds that
 * reward and the level's "coins" to "totalcoins", grants 100 extra coins on every third level and
 * unlocks the next level of the current theme. DoubleReward picks from a second table when called.
 * Update watches the free-gift countdown and arms FreeGiftBtn for one 200-coin claim. NextButton
 * runs a small press sequence on level-up levels before moving to gun selection, and the share
 * methods hand text to Android through an intent.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelcomplteNew : MonoBehaviour {
	public GameObject rateusbutton;
	public Text ratetext;
	public GameObject get10MinBtn, getcoinsRays;
	public Transform Pos1, Pos2, Pos3;
	int CurrentLevel;
	/// <summary>
	/// Subject and text passed as intent extras by both Share and FShare.
	/// </summary>
	static string subject = "Air Fighter 3D";
	static  string body = "https://play.google.com/store/apps/details?id=com.example.skypilot";
    void ShowAd()
    {
    }
    /// <summary>
    /// Public, but Start overwrites it by looking up the "timerGui" object, so that object must
    /// exist in the scene.
    /// </summary>
    public GUIText timerGui;
	/// <summary>
	/// Awake runs before Start, so inst is already set when the Start methods of other objects in
	/// the scene run.
	/// </summary>
	void Awake()
	{
		dontDestroyMusic.instance.SceneChanged();
		// Static handle to the live screen, replaced each time this scene loads.
		inst = this;
	}
	public Text TotalCoinsText,CoinsearnedText,RewardText;
		public Text TenMinTimer,giftText;
		public GameObject LevelUpParent,getcoinsParent,LCParent;
		/// <summary>
		/// isLevelup marks a completion of a level that is a multiple of 3. isnextCLicked records
		/// that the first Next press, or LUpClose, has already happened on such a level.
		/// </summary>
		bool isnextCLicked = false;bool isLevelup = false;
		/// <summary>
		/// Stays 0 for any level outside 1 to 20, because no case in Start matches.
		/// </summary>
		int rewardPoints;
		public static LevelcomplteNew inst;
	/// <summary>
	/// Set when a free gift is won and cleared by the first claim.
	/// </summary>
	public bool CanCollect;
	void Start () {
		// Restores normal time so the scaled-time Invoke calls on this screen can fire.
		Time.timeScale = 1;
		timerGui = GameObject.Find("timerGui").GetComponent<GUIText>();
		CurrentLevel = PlayerPrefs.GetInt("Level");
		// First clears pay a per-level amount from 500 to 1500. Replays pay 200 on levels 1 to 9
		// and 400 on levels 10 to 20. For example, a replay of level 12 gives 400.
		switch(CurrentLevel)
        {
            case 1:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 500;
                }
                else
                {
                    rewardPoints = 200;
                }
                break;
            case 2:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 700;
                }
                else
                {
                    rewardPoints = 200;
                }
                break;
            case 3:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 200;
                }

                break;
            case 4:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1200;
                }
                else
                {
                    rewardPoints = 200;
                }
                break;
            case 5:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 200;
                }

                break;
            case 6:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1500;
                }
                else
                {
                    rewardPoints = 200;
                }
                break;
            case 7:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 900;
                }
                else
                {
                    rewardPoints = 200;
                }
                break;
            case 8:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 800;
                }
                else
                {
                    rewardPoints = 200;
                }
                break;
            case 9:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 900;
                }
                else
                {
                    rewardPoints = 200;
                }


                break;
            case 10:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 11:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1100;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 12:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1200;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 13:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1300;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 14:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1400;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 15:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 400;
                }

                break;
            case 16:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1500;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 17:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1200;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 18:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1500;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 19:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 20:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 400;
                }

                break;
        }
        // Schedules the level-complete ad status with AdsManager's own delay value.
        AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelComplete, AdsManager.Instance.levelCompleteAdDelay, 0);
        // Example: a first clear of level 6 with 350 stored in "coins" shows 1500 here and raises
        // totalcoins by 1850.
        RewardText.text =": " +  rewardPoints.ToString();
		CoinsearnedText.text = ": " + PlayerPrefs.GetInt("coins").ToString();
		// Runs on every Start, so each load of this scene adds both amounts to the stored total.
		PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + PlayerPrefs.GetInt("coins")+rewardPoints);
		TotalCoinsText.text =": " + PlayerPrefs.GetInt("totalcoins").ToString();
		// Levels 3, 6, 9 and so on set isLevelup and add 100 more. In the level 6 example, the
		// total ends 1950 higher. All other levels schedule ShowAd instead.
		if (CurrentLevel % 3 == 0) {
				isLevelup = true;
			print(PlayerPrefs.GetInt("totalcoins"));
                PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 100);
			print(PlayerPrefs.GetInt("totalcoins"));
            TotalCoinsText.text = ": " + PlayerPrefs.GetInt ("totalcoins").ToString ();
			} else {
				Invoke("ShowAd",0.5f);
			}
				// The next level unlocks only when the cleared level is the highest unlocked one.
				// Replaying an earlier level leaves the theme's LevelsUnlocked as it is. Example: clearing
				// level 4 of theme 1 with LevelsUnlocked1 = 4 sets it to 5.
				if (CurrentLevel==PlayerPrefs.GetInt("LevelsUnlocked" + PlayerPrefs.GetInt ("CurrentTheme"))){
						PlayerPrefs.SetInt("LevelsUnlocked" + PlayerPrefs.GetInt ("CurrentTheme"),CurrentLevel + 1);
				}
	}

    /// <summary>
    /// Re-picks rewardPoints from a second table keyed the same way and overwrites the value Start
    /// used. Levels outside 1 to 20 match no case and keep Start's value. Levels 5, 10, 15 and 19
    /// pay 1000 on a first clear and 500 on a replay. For example, level 2 gives 2000 on a first
    /// clear and 200 on a replay.
    /// </summary>
    public void DoubleReward()
    {
        switch (CurrentLevel)
        {
            case 1:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 100;
                }
                break;
            case 2:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 2000;
                }
                else
                {
                    rewardPoints = 200;
                }
                break;
            case 3:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 3000;
                }
                else
                {
                    rewardPoints = 300;
                }

                break;
            case 4:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 4000;
                }
                else
                {
                    rewardPoints = 400;
                }
                break;
            case 5:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 500;
                }

                break;
            case 6:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 6000;
                }
                else
                {
                    rewardPoints = 600;
                }
                break;
            case 7:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 7000;
                }
                else
                {
                    rewardPoints = 700;
                }
                break;
            case 8:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 8000;
                }
                else
                {
                    rewardPoints = 800;
                }
                break;
            case 9:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 9000;
                }
                else
                {
                    rewardPoints = 900;
                }


                break;
            case 10:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 500;
                }
                break;
            case 11:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 11000;
                }
                else
                {
                    rewardPoints = 1100;
                }
                break;
            case 12:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 12000;
                }
                else
                {
                    rewardPoints = 1200;
                }
                break;
            case 13:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 13000;
                }
                else
                {
                    rewardPoints = 1300;
                }
                break;
            case 14:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 14000;
                }
                else
                {
                    rewardPoints = 1400;
                }
                break;
            case 15:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 500;
                }

                break;
            case 16:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 16000;
                }
                else
                {
                    rewardPoints = 1600;
                }
                break;
            case 17:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 17000;
                }
                else
                {
                    rewardPoints = 1700;
                }
                break;
            case 18:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 20000;
                }
                else
                {
                    rewardPoints = 2000;
                }
                break;
            case 19:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 1000;
                }
                else
                {
                    rewardPoints = 500;
                }
                break;
            case 20:
                if (!GameManagerScript.levelAlreadyPlayed)
                {
                    rewardPoints = 20000;
                }
                else
                {
                    rewardPoints = 2000;
                }

                break;
        }
        RewardText.text = ": " + (rewardPoints*2).ToString();
        PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + PlayerPrefs.GetInt("coins") + rewardPoints);
        // Reads the total back after the write, so the label matches what was stored.
        TotalCoinsText.text = ": " + PlayerPrefs.GetInt("totalcoins").ToString();
    }
	// Update is called once per frame
	void Update () {
		// When the shared music source has stopped, SpecialCase is called. This check repeats
		// every frame for as long as the source stays stopped.
		if (!dontDestroyMusic.instance.source.isPlaying) {
				dontDestroyMusic.instance.SpecialCase ();
		}
	if (Input.GetKeyDown (KeyCode.Escape)) {
				}
			// FreeGiftWon is cleared right after it is read, so each win stops the counter and
			// arms CanCollect only once.
			if (FreeGiftCountDown.FreeGiftWon) {
				FreeGiftCountDown.instance.StopCounter();
				FreeGiftCountDown.FreeGiftWon = false;
			Debug.Log ("ShowGiftHere");
		CanCollect=true;
			}
	}

	/// <summary>
	/// On levels that are not level-up levels, Next goes to gun selection after 0.03 s. On a
	/// level-up level, the first press sets isnextCLicked and schedules ShowAd, the second press
	/// clears isLevelup, and the third press loads. For example, on level 3: press 1 runs the ad
	/// step, press 2 resets the state and press 3 loads.
	/// </summary>
	public void NextButton()
    {

		if (!mute.mute1)
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);

		if (!isLevelup)
	    {
		    Invoke("LoadGunSelection",0.03f);
	    }
				else if (!isnextCLicked) {
				isnextCLicked = true;
				Invoke ("ShowAd", 0.05f);
			} else {
				isLevelup = false;
			}
	}

	public void RateUsButton()
    {
		// Opens a store page through the market URI scheme before the click clip plays.
		Application.OpenURL("market://details?id=com.example.planeshooting");
		if (!mute.mute1)
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
	}

	public void ShareButton()
    {
		if (!mute.mute1)
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
	}
	public void MoreGamesButton()
    {
    if (!mute.mute1)
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
       // Plays the click first, then opens a publisher search in the store app.
       Application.OpenURL("market://search?q=pub:Sample Studio");
	}
	
	public void HomeButton(){
		if (!mute.mute1)
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
		// Invoke finds LoadMenu by its string name, so the method name and this string must match.
		Invoke("LoadMenu",0.3f);
	}
	void LoadMenu(){
		// Calls SceneChanged before switching to "MenuNew".
		dontDestroyMusic.instance.SceneChanged();
		Application.LoadLevel("MenuNew");
	}
	public void LUpClose()
	{
		if (!mute.mute1)
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
		// Counts as the first Next press on a level-up level. After closing, one press clears
		// isLevelup and the next press loads gun selection.
		isnextCLicked = true;
	}
	public void FreeGiftBtn(){
			if (!mute.mute1)
					AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
		// CanCollect is cleared before the coins are added, so repeated presses pay 200 only once
		// per win.
		if (CanCollect) {
			CanCollect = false;
			Debug.Log ("freegift clicked");
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 200);

			Debug.Log (PlayerPrefs.GetInt ("totalcoins"));
		}
		}
	public void hideBox(){
		// Restarts the gift countdown. Update then waits for FreeGiftWon to be set again.
		FreeGiftCountDown.instance.StartCounter ();
	}
	void LoadGunSelection(){
				// Application.LoadLevel switches the scene only after the current frame, so the
				// SceneChanged call below still runs.
				Application.LoadLevel ("GunselectionNew");
				dontDestroyMusic.instance.SceneChanged ();
		}

	public void FreeCoins()
	{
		Debug.Log("FreeCoins");
	}


	public void TwoXCoins()
	{
		Debug.Log("2X Coins");
		// Requests a rewarded video from AdsManager tagged RewardType.DoubleReward.
		AdsManager.Instance.ShowRewardedVideo (RewardType.DoubleReward);
	}


	public void UnlockEverything()
	{
		Debug.Log("UE");
		// Requests product 7 from Purchaser, the same id that LevelFailNew.UnlockEverything uses.
		Purchaser.Instance.BuyProductID(7);
	}

	/// <summary>
	/// Builds an Android send intent of type text/plain carrying subject and body, then starts it
	/// from the player's current activity. This works only in an Android player, where
	/// AndroidJavaClass can reach Java classes.
	/// </summary>
	public void Share(){
		Debug.Log ("Share");
			AndroidJavaClass intentClass=new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject=new AndroidJavaObject("android.content.Intent");
		// Each Intent setter returns the intent itself, which is why the Call<AndroidJavaObject>
		// form is used. The returned object is ignored.
		intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType","text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),subject);
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),body);
			AndroidJavaClass unity=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject currentActivity=unity.GetStatic<AndroidJavaObject>("currentActivity");
				currentActivity.Call("startActivity",intentObject);
	}
	/// <summary>
	/// Builds the same intent as Share, but setPackage limits it to one app package, so if that app
	/// is absent no activity matches the intent.
	/// </summary>
	public void FShare(){
		Debug.Log ("Share");
			AndroidJavaClass intentClass=new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject=new AndroidJavaObject("android.content.Intent");
				intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
				intentObject.Call<AndroidJavaObject>("setType","text/plain");
			intentObject.Call<AndroidJavaObject>("setPackage", "com.facebook.katana");
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),subject);
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),body);
		AndroidJavaClass unity=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject currentActivity=unity.GetStatic<AndroidJavaObject>("currentActivity");
				currentActivity.Call("startActivity",intentObject);
	}
}

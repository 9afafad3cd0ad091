/*
 * Runs a level-failed screen. Start restores time, shows the saved coin total, picks a failure
 * message from the "LevelFailReason" preference and schedules an ad status through AdsManager. The
 * button handlers play the click clip unless muted and then switch scenes, some after a 0.3 s
 * Invoke delay, or pass the request to Purchaser or AdsManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailNew : MonoBehaviour {
    public Text TotalCoinsText;
    public Text LevelFailReason;
    void ShowAd()
    {
    }
    void Start()
    {
        // Invoke counts scaled time, so this must come before the Invoke below or a paused game
        // would never run it.
        Time.timeScale = 1;
        dontDestroyMusic.instance.SceneChanged();
        TotalCoinsText.text = "TOTAL COINS\t\t:\t" + PlayerPrefs.GetInt("totalcoins").ToString();
        // Only "PlayerDied" and "TimeUp" have their own text. Any other stored value, or none,
        // falls through to the last message.
        if (PlayerPrefs.GetString("LevelFailReason") == "PlayerDied")
        {
            LevelFailReason.text = "YOU ARE ATTACKED BY ENEMIES";
        }
        else if (PlayerPrefs.GetString("LevelFailReason") == "TimeUp")
        {
            LevelFailReason.text = "GIVEN TIME TO DESTROY\nENEMIES IS OVER";
        }
        else
        {
            LevelFailReason.text = "TERRORIST PLANES ARE ESCAPED";
        }

        Invoke("ShowAd", 0.5f);
        AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, 0);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
    }
	
	public void retryButton()
    {
        Time.timeScale = 1;
		// Reloads through the "LoadingNew" scene after 0.3 s. Invoke finds LoadLoading by name.
		Invoke("LoadLoading",0.3f);
    }
    public void MoreGamesButton()
    {
        Application.OpenURL("market://search?q=pub:Sample Studio");
		if (!mute.mute1)
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
print("morebtn clicked");
    }
	
	public void HomeButton()
    {
		if (!mute.mute1)
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
	    Invoke("LoadMenu",0.3f);
    }
	void LoadMenu(){
		dontDestroyMusic.instance.SceneChanged();
		Application.LoadLevel("MenuNew");
	}
	void LoadLoading(){
		dontDestroyMusic.instance.SceneChanged();
		Application.LoadLevel("LoadingNew");
	}
	
	public void UnlockAllLevels()
{
	// Requests product 6 from Purchaser, then plays the click clip unless muted.
	Purchaser.Instance.BuyProductID(6);
	if (!mute.mute1)
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
print("unlockAllLevels");
}
	
	public void ContinueClicked(){
		if (!mute.mute1)
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.Find("BGMusic").transform.position);
		// Unlike the other exits, this loads at once, with no delay and no SceneChanged call.
		Application.LoadLevel("GunselectionNew");
	}

    public void FreeCoins()
    {
        Debug.Log("Free Coins");
        AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
    }


    public void UnlockEverything()
    {
        Debug.Log("UE");
        // Requests product 7, the same id that LevelcomplteNew.UnlockEverything uses.
        Purchaser.Instance.BuyProductID(7);
    }

    public void MoreGames()
    {
        AdsManager.Instance.ShowMoreGames();
    }
}

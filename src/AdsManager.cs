using UnityEngine;

/// <summary>
/// Made on first use and kept across scenes. The level-complete and level-fail pages get an
/// interstitial after their delay if the status last set is then still one of those two pages, even
/// when the game has moved to a page that sets none; a watched rewarded video hands on its reward.
/// </summary>
public class AdsManager : MonoBehaviour {
	static AdsManager instance;
	public float levelFailAdDelay = 1f;
	public float levelCompleteAdDelay = 1f;
	public int rewardCoins = 500;
	ReachedPage page;

	public static AdsManager Instance {
		get {
			if (instance == null) {
				GameObject go = new GameObject ("AdsManager");
				DontDestroyOnLoad (go);
				instance = go.AddComponent<AdsManager> ();
			}
			return instance;
		}
	}

	public void SetStatus (ReachedPage reachedPage, int n) {
		page = reachedPage;
		ShowInterstitial ();
	}

	public void SetStatusWithDelay (ReachedPage reachedPage, float delay, int n) {
		page = reachedPage;
		Invoke ("ShowInterstitial", delay);
	}

	void ShowInterstitial () {
		if (page == ReachedPage.LevelComplete || page == ReachedPage.LevelFail) {
			AdNetwork.ShowInterstitial ();
		}
	}

	public void ShowRewardedVideo (RewardType type) {
		AdNetwork.ShowRewardedVideo (watched => {
			if (!watched) {
				return;
			}
			switch (type) {
			case RewardType.Coins:
				PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + rewardCoins);
				break;
			case RewardType.WatchToResume:
				GameManagerScript.instance.TimeSaveme ();
				break;
			case RewardType.WatchToResume1:
				GameManagerScript.instance.HealthSaveMe ();
				break;
			case RewardType.DoubleReward:
				LevelcomplteNew.inst.DoubleReward ();
				break;
			}
		});
	}

	public void ShowMoreGames () {
		Application.OpenURL ("market://search?q=pub:Sample Studio");
	}
}

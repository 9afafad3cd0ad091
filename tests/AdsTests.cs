/*
 * Exercises the save-me, reward and purchase pages: each test starts a level or result scene
 * through Game, drives it with press commands, and checks pages, texts, PlayerPrefs coin counts
 * and lines in Host.Log.
 */
using UnityEngine;
using Xunit;

public class AdsTests
{
	[Fact]
	public void AWatchedVideoAfterTimeOutRestartsTheClockAtSixtySeconds ()
	{
		GameManagerScript gm = Game.Level (3);
		// 79.5 is half a second short of the 1:20 s that the briefing gives level 3 with no fails.
		gm.MyTime = 79.5f;
		Host.Run (1);
		Assert.True (gm.SaveMePage.activeSelf);
		Game.Do ("press SaveMe");
		Assert.False (gm.SaveMePage.activeSelf);
		Assert.Equal ("01:00", Game.Text ("timertext"));
		// Three more seconds show the page does not come back straight after the restart.
		Host.Run (3);
		Assert.False (gm.SaveMePage.activeSelf);
	}

	[Fact]
	public void ClosingTheTimeOutPageFailsTheLevelAsTimeUp ()
	{
		GameManagerScript gm = Game.Level (3);
		gm.MyTime = 79.5f;
		Host.Run (1);
		Game.Do ("press SaveMeClose");
		Host.Run (0.2f);
		Assert.Equal ("GIVEN TIME TO DESTROY\nENEMIES IS OVER", Game.Text ("LevelFailReason"));
	}

	[Fact]
	public void AWatchedVideoAfterDeathResumesAtHalfOfHalvedHealth ()
	{
		GameManagerScript gm = Game.Level (1);
		PlayerHealthScript player = Game.Find<PlayerHealthScript> ("MainPlayer");
		// Fifteen seconds of level 1 is long enough for the shooting planes to bring the SaveMe
		// health page up.
		Host.Run (15);
		Game.Do ("press SaveMeOnHealthLoss");
		// Maximum health goes from 100 to 50 and the player resumes at half of that, 25, so the
		// green bar is half as wide as the red one.
		Assert.Equal (50, player.MaxHealth);
		Assert.Equal (25, player.currhealth);
		Assert.False (gm.SaveMeHealthPage.activeSelf);
		Assert.Equal (0.5f * gm.healthred.pixelInset.width, gm.healthGreen.pixelInset.width, 3);
		Host.Run (2.1f);
		Assert.False (player.TempBool);
		Assert.Equal ("Theme1", Application.loadedLevelName);
	}

	[Fact]
	public void ResultPagesShowAnInterstitialAfterTheirDelay ()
	{
		Game.Start ("LevelFailNew");
		Assert.False (Game.Logged ("Interstitial shown"));
		Host.Run (1.1f);
		Assert.True (Game.Logged ("Interstitial shown"));
	}

	[Fact]
	public void RewardedVideosPayCoinsAndTheDoubleReward ()
	{
		// levelAlreadyPlayed is static, so it is cleared here to make this a first completion,
		// whatever ran before.
		GameManagerScript.levelAlreadyPlayed = false;
		Game.Start ("LevelcompleteNew", ("CurrentTheme", 1), ("Level", 3), ("LevelsUnlocked1", 3), ("coins", 300));
		Assert.Equal (1400, PlayerPrefs.GetInt ("totalcoins"));
		Game.Do ("press TwoXCoins");
		Assert.Equal (": 6000", Game.Text ("RewardText"));
		Assert.Equal (4700, PlayerPrefs.GetInt ("totalcoins"));
		Game.Start ("LevelFailNew", ("totalcoins", 100));
		Game.Do ("press FreeCoins");
		Assert.Equal (600, PlayerPrefs.GetInt ("totalcoins"));
		Game.Do ("press MoreGames");
		Assert.True (Game.Logged ("OpenURL market://search?q=pub:Sample Studio"));
	}

	[Fact]
	public void PurchasesAreRefusedUnlessTheStoreAnswersPaid ()
	{
		Game.Start ("GunselectionNew");
		Game.Do ("press UnlockAllGuns");
		Assert.Equal (0, PlayerPrefs.GetInt ("GunStatus2"));
		Game.Start ("LevelFailNew", ("CurrentTheme", 2), ("LevelsUnlocked2", 3));
		Game.Do ("press UnlockAllLevels");
		Game.Do ("press UnlockEverything");
		Assert.True (Game.Logged ("Purchase product7 refused"));
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelsUnlocked2"));
		// Game.Load sets Paid back to false, so this holds only until the next scene is started.
		AppStore.Paid = true;
		Game.Do ("press UnlockEverything");
		Assert.Equal (1, PlayerPrefs.GetInt ("GunStatus23"));
		Game.Do ("load LevelSelection");
		Assert.Equal ("Unlocked", Game.Find<SpriteRenderer> ("Level5").sprite.name);
	}
}

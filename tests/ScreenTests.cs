/*
 * Drives the menu-side scenes through the Game and Host helpers: each test starts a scene with
 * chosen PlayerPrefs values, presses or taps named objects, advances simulated time, then checks
 * texts, saved prefs, sprites, flags and the loaded scene name. Static fields such as
 * levelAlreadyPlayed, FreeGiftWon and the mute flags are process-wide, so tests set them before
 * starting a scene. The tests cover level rewards and unlocks, the fail screen, gun paging and
 * buying, level and theme selection, sound and music switches, the persistent music player, and
 * the free gift timers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void LevelCompleteSavesTheRewardUnlocksTheNextLevelAndItsButtonsWork ()
	{
		// levelAlreadyPlayed is static, so it is set before Game.Start to make this a first clear
		// of level 4 rather than a replay.
		GameManagerScript.levelAlreadyPlayed = false;
		Game.Start ("LevelcompleteNew", ("CurrentTheme", 1), ("Level", 4), ("LevelsUnlocked1", 4), ("coins", 250), ("totalcoins", 3000));
		// The total of 4450 is the starting 3000, plus the 250 coins earned, plus the 1200 level
		// reward checked next; the unlocked count also rises from 4 to 5.
		Assert.Equal (": 4450", Game.Text ("TotalCoinsText"));
		Assert.Equal (": 1200", Game.Text ("RewardText"));
		Assert.Equal (5, PlayerPrefs.GetInt ("LevelsUnlocked1"));
		Game.Do ("press RateUsButton");
		Assert.True (Game.Logged ("OpenURL market://details?id=com.example.planeshooting"));
		Game.Do ("press Share");
		Assert.Contains (Host.Log, l => l.StartsWith ("Intent setAction(ACTION_SEND) setType(text/plain) putExtra(EXTRA_SUBJECT, "));
		// Running a frame after setting the static flag lets the screen pick it up. The two
		// presses then take the total from 4450 to 4650, a gain of 200.
		FreeGiftCountDown.FreeGiftWon = true;
		Host.Frame ();
		Game.Do ("press FreeGiftBtn");
		Game.Do ("press FreeGiftBtn");
		Assert.Equal (4650, PlayerPrefs.GetInt ("totalcoins"));
		// Next switches scenes after one frame, while Home needs 0.3 seconds of run time before
		// MenuNew loads.
		Game.Do ("press NextButton");
		Host.Frame ();
		Assert.Equal ("GunselectionNew", Application.loadedLevelName);
		Game.Start ("LevelcompleteNew", ("Level", 4));
		Game.Do ("press HomeButton");
		Host.Run (0.3f);
		Assert.Equal ("MenuNew", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (1, 1, 1, 500, 2)]
	[InlineData (1, 5, 5, 200, 5)]
	[InlineData (3, 3, 3, 1100, 4)]
	[InlineData (21, 21, 21, 100, 22)]
	public void TheRewardFollowsLevelAndReplayEveryThirdLevelAddsAHundredAndOnlyTheHighestUnlocks (int level, int unlocked, int unlockedAtStart, int total, int unlockedAfter)
	{
		// A row counts as a replay when its level is below the unlocked count. The second row
		// replays level 1 with five unlocked, pays 200 and leaves the count at 5. The last row
		// clears level 21 for only 100 yet still unlocks 22.
		GameManagerScript.levelAlreadyPlayed = level < unlocked;
		Game.Start ("LevelcompleteNew", ("CurrentTheme", 1), ("Level", level), ("LevelsUnlocked1", unlockedAtStart));
		Assert.Equal (total, PlayerPrefs.GetInt ("totalcoins"));
		Assert.Equal (unlockedAfter, PlayerPrefs.GetInt ("LevelsUnlocked1"));
	}

	[Fact]
	public void LevelFailShowsTheReasonAndCoinsAndItsButtonsLeave ()
	{
		Game.Start ("LevelFailNew", ("totalcoins", 700));
		Assert.Equal ("TOTAL COINS\t\t:\t700", Game.Text ("TotalCoinsText"));
		// Retry and Home each wait 0.3 seconds before loading their scene, whereas Continue
		// switches to GunselectionNew at once.
		Game.Do ("press retryButton");
		Host.Run (0.3f);
		Assert.Equal ("LoadingNew", Application.loadedLevelName);
		Game.Start ("LevelFailNew");
		Game.Do ("press HomeButton");
		Host.Run (0.3f);
		Assert.Equal ("MenuNew", Application.loadedLevelName);
		Game.Start ("LevelFailNew");
		Game.Do ("press ContinueClicked");
		Assert.Equal ("GunselectionNew", Application.loadedLevelName);
	}

	[Fact]
	public void GunsPageThroughAndAreBoughtWithCoinsOrSentToTheStore ()
	{
		Game.Start ("GunselectionNew", ("totalcoins", 1200));
		Assert.Equal ("M116A4", Game.Text ("GunName"));
		// Buying the second gun at 1000 of 1200 coins marks GunStatus2 and leaves 200. Selecting
		// it stores 1 in SelectedGun, so status keys and the selected index differ by one.
		Game.Do ("press goNextGun");
		Assert.Equal ("M116A2", Game.Text ("GunName"));
		Assert.Equal ("1000", Game.Text ("GunCostText"));
		Game.Do ("press BuyGun");
		Assert.Equal (1, PlayerPrefs.GetInt ("GunStatus2"));
		Assert.Equal (200, PlayerPrefs.GetInt ("totalcoins"));
		Game.Do ("press selectGun");
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedGun"));
		// With gunIndex 3 and totalcoins not set, the buy press is expected to load StoreNew after
		// 0.3 seconds instead of buying.
		Game.Start ("GunselectionNew", ("gunIndex", 3));
		Game.Do ("press BuyGun");
		Host.Run (0.3f);
		Assert.Equal ("StoreNew", Application.loadedLevelName);
	}

	[Fact]
	public void TheLastGunIsNamedAndTheNextArrowDims ()
	{
		Game.Start ("GunselectionNew");
		for (int i = 0; i < 23; i++) Game.Do ("press goNextGun");
		Assert.Equal ("M021 ", Game.Text ("GunName"));
		Assert.Equal (0.2f, Game.Find<Image> ("nextBtn").color.a);
	}

	[Fact]
	public void LevelButtonsFollowTheThemesUnlockedCountAndAnOpenOneLoadsTheLevel ()
	{
		// With three levels unlocked in theme 2, Level3 shows the Unlocked sprite and Level4 the
		// Locked one. Tapping the locked button only logs and keeps the scene.
		Game.Start ("LevelSelection", ("CurrentTheme", 2), ("LevelsUnlocked2", 3));
		Assert.Equal ("Unlocked", Game.Find<SpriteRenderer> ("Level3").sprite.name);
		Assert.Equal ("Locked", Game.Find<SpriteRenderer> ("Level4").sprite.name);
		Game.Do ("tap Level4");
		Assert.True (Game.Logged ("LevelLocked"));
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Game.Do ("tap Level3");
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
		// An open level first loads Loading, which after five seconds moves on to the current
		// theme's scene.
		Assert.Equal ("Loading", Application.loadedLevelName);
		Host.Run (5);
		Assert.Equal ("Theme2", Application.loadedLevelName);
		Game.Start ("LevelSelection");
		Game.Do ("tap LevelsHome");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (1, 1, 1)]
	[InlineData (11, 1, 2)]
	[InlineData (11, 11, 3)]
	public void ThemesUnlockByLevelsCleared (int levels1, int levels2, int themes)
	{
		// Reaching 11 unlocked levels in theme 1 opens a second theme; 11 in theme 2 as well opens
		// the third, whose Lock child stays active until then.
		Game.Start ("ThemeSelection", ("LevelsUnlocked1", levels1), ("LevelsUnlocked2", levels2));
		Assert.Equal (themes, PlayerPrefs.GetInt ("ThemesUnlocked"));
		Assert.Equal (themes < 3, GameObject.Find ("theme3").transform.FindChild ("Lock").gameObject.activeSelf);
	}

	[Fact]
	public void ThemeSelectionPagesOpensAnOpenThemeAndGoesHome ()
	{
		// Clearing level 10 of theme 1 lifts its count to 11, which opens theme 2 once
		// ThemeSelection loads.
		Game.Start ("LevelcompleteNew", ("CurrentTheme", 1), ("Level", 10), ("LevelsUnlocked1", 10));
		Game.Do ("load ThemeSelection");
		Game.Do ("tap right");
		Host.Run (1.1f);
		Assert.Equal (-10, GameObject.Find ("Themes").transform.position.x, 2);
		Assert.Equal (1.55f, GameObject.Find ("theme2").transform.localScale.y, 2);
		Game.Do ("tap theme3");
		Assert.True (Game.Logged ("ThemeLocked"));
		Game.Do ("tap left");
		Assert.Equal (0, Game.Find<themeSelectionScript> ("Themes").index);
		Game.Do ("tap theme2");
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentTheme"));
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Game.Start ("ThemeSelection");
		Game.Do ("tap HomeSprite");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SoundAndMusicSwitchesFlipTheirFlagsSpritesAndVolume ()
	{
		Game.Start ("MenuNew");
		Host.Run (1.5f);
		Assert.Equal (0.15f, GameObject.Find ("SettingSound").transform.position.y, 3);
		Game.Do ("press soundClicked SoundBtn");
		Assert.True (mute.mute1 && mute.mute2);
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal ("muteTex", Game.Find<Image> ("SoundBtn").sprite.name);
		// The log is cleared so the next check sees only the music press, which is expected to log
		// no button sound while sound is muted.
		Host.Log.Clear ();
		Game.Do ("press MusicClicked musicBtn");
		Assert.False (mute.mute2);
		Assert.Equal ("musicOnTex", Game.Find<Image> ("musicBtn").sprite.name);
		Assert.False (Game.Logged ("Sound BUTTON"));
		Game.Do ("tap SoundToggle");
		Assert.False (mute.mute1);
		Assert.Equal ("UnMuteTex", Game.Find<GUITexture> ("SoundToggle").texture.name);
		Game.Do ("press soundClicked SoundBtn");
		Game.Do ("press soundClicked SoundBtn");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal ("unMuteTex", Game.Find<Image> ("SoundBtn").sprite.name);
	}

	[Fact]
	public void OneMusicPlayerSurvivesAndPicksEachScenesClip ()
	{
		Game.Start ("MenuNew");
		AudioSource music = Game.Find<AudioSource> ("BGMusic");
		// Two frames after each load, the single persisting player keeps the same AudioSource and
		// swaps its clip for the scene.
		Application.LoadLevel ("LevelFailNew");
		Host.Frame ();
		Host.Frame ();
		Assert.Single (Object.FindObjectsOfType<dontDestroyMusic> ());
		Assert.Same (music, dontDestroyMusic.instance.source);
		Assert.Equal ("levelfail", music.clip.name);
		Assert.False (music.loop);
		PlayerPrefs.SetInt ("Level", 2);
		Application.LoadLevel ("IndustryThemeFinal");
		Host.Frame ();
		Host.Frame ();
		Assert.Equal ("theme2", music.clip.name);
		Assert.Equal (0.3f, music.volume);
	}

	[Fact]
	public void FreeGiftTimersCountDownAndSetTheGiftAtZero ()
	{
		Game.Own (() => {
			FreeGiftCountDown gift = new GameObject ("Gift").AddComponent<FreeGiftCountDown> ();
			gift.TimerGui = new GameObject ("GiftTimer").AddComponent<GUIText> ();
			gift.Minutes = 1;
			FreeGiftCountDown1 hour = new GameObject ("Hour").AddComponent<FreeGiftCountDown1> ();
			hour.TimerGui = new GameObject ("HourTimer").AddComponent<GUIText> ();
			hour.Minutes = 0;
			hour.Seconds = 2;
		});
		FreeGiftCountDown1.FreeGiftWon2 = false;
		Host.Run (1);
		Assert.Equal ("0:59", Game.Text ("GiftTimer"));
		// When the two-second timer hits zero it sets FreeGiftWon2 and rearms at 60 minutes.
		// Sixty-one seconds later the gift timer sets FreeGiftWon and rearms at about ten minutes.
		Host.Run (1.1f);
		Assert.True (FreeGiftCountDown1.FreeGiftWon2);
		Assert.Equal (60, Game.Find<FreeGiftCountDown1> ("Hour").Minutes);
		Host.Run (61);
		Assert.True (FreeGiftCountDown.FreeGiftWon);
		Assert.InRange (Game.Find<FreeGiftCountDown> ("Gift").Minutes, 9, 10);
		FreeGiftCountDown.instance.StopCounter ();
		Host.Run (1.1f);
		string stopped = Game.Text ("GiftTimer");
		Host.Run (3);
		Assert.Equal (stopped, Game.Text ("GiftTimer"));
		// Even after two StartCounter calls, the display shows only one second gone after 1.1
		// seconds.
		FreeGiftCountDown.instance.StartCounter ();
		FreeGiftCountDown.instance.StartCounter ();
		Host.Run (1.1f);
		Assert.Equal ("9:59", Game.Text ("GiftTimer"));
	}
}

/*
 * Plays levels through their scenes, covering the briefing, pause, retry and restart, timed and
 * bonus levels, the first-play tutorial and the gun upgrade offer, and checks texts,
 * Time.timeScale, scene names and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void ALevelRunsFromBriefingToLevelComplete ()
	{
		Game.Start ("LevelSelection", ("CurrentTheme", 1), ("firstTime", 1), ("SelectedGun", 2));
		Game.Do ("tap Level1");
		// Five seconds take the tap through to Theme1, whose briefing keeps time stopped at
		// timeScale 0 until crossBtn is tapped.
		Host.Run (5);
		Assert.Equal (":\t2", Game.Text ("LDTargetText2"));
		Assert.Equal (0, Time.timeScale);
		Game.Do ("tap crossBtn");
		Host.Run (1.2f);
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (GameObject.Find ("CoinsText"));
		Game.Kill ("Aeroplane");
		Game.Kill ("Helicopter");
		Assert.Equal ("2/2", Game.Text ("targetText"));
		// The level stays in place for 4 s after the last target falls, and 1.5 s later it has
		// moved to LevelcompleteNew.
		Host.Run (4);
		Assert.Equal ("Theme1", Application.loadedLevelName);
		Host.Run (1.5f);
		Assert.Equal ("LevelcompleteNew", Application.loadedLevelName);
		Assert.Equal (1800, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelsUnlocked1"));
		Game.Do ("load LevelSelection");
		Assert.Equal ("Unlocked", Game.Find<SpriteRenderer> ("Level2").sprite.name);
		Game.Do ("tap Level2");
		Host.Run (5);
		Assert.Equal ("Theme1", Application.loadedLevelName);
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void ARestartedLevelIsARepeatAndPaysTheReplayRate ()
	{
		// LevelsUnlocked1 at 2 makes level 1 one already passed, so playing it again counts as a
		// repeat.
		Game.Start ("LevelSelection", ("CurrentTheme", 1), ("firstTime", 1), ("SelectedGun", 2), ("LevelsUnlocked1", 2));
		Game.Do ("tap Level1");
		Host.Run (5);
		Assert.Equal ("Theme1", Application.loadedLevelName);
		Game.Do ("tap crossBtn");
		Host.Run (1.2f);
		Game.Do ("tap pauseBtn");
		Game.Do ("tap PauseRetry");
		Assert.Equal ("Theme1", Application.loadedLevelName);
		Host.Frame ();
		Assert.True (Game.Find<GameManagerScript> ("GameManager").levelDatails.activeSelf);
		Game.Do ("tap crossBtn");
		Host.Run (1.2f);
		Game.Kill ("Aeroplane");
		Assert.Equal ("200", Game.Text ("CoinsText"));
		// Restarting from the pause page also reloads Theme1.
		Game.Do ("press PauseRestartClicked");
		Assert.Equal ("Theme1", Application.loadedLevelName);
	}

	[Fact]
	public void PauseFreezesAndHidesTheHudUntilResumeAndHomeLeaves ()
	{
		Game.Level (1);
		Game.Do ("tap pauseBtn");
		Assert.Equal (0, Time.timeScale);
		// Pause hides CoinsText, and GameObject.Find gives null for an inactive object.
		Assert.Null (GameObject.Find ("CoinsText"));
		Game.Do ("tap pauseReset");
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (GameObject.Find ("CoinsText"));
		Game.Do ("tap pauseBtn");
		Game.Do ("tap pauseHome");
		Assert.Equal ("MenuNew", Application.loadedLevelName);
	}

	/// <summary>
	/// Each row gives level, fails, targets and time. Level 3 shows 1:20 s with no fails and 1:30 s
	/// with four, 10 s more. Level 1 drops from 2 targets to 1 and has no time limit, and level 5
	/// has 0 targets.
	/// </summary>
	[Theory]
	[InlineData (1, 0, ":\t2", ":\tN/A")]
	[InlineData (1, 4, ":\t1", ":\tN/A")]
	[InlineData (3, 0, ":\t3", ":\t1:20 s")]
	[InlineData (3, 4, ":\t3", ":\t1:30 s")]
	[InlineData (5, 0, ":\t0", ":\t1:00 s")]
	public void TheBriefingShowsTargetsAndTimeEasedAfterThreeFails (int level, int fails, string targets, string time)
	{
		Game.Start ("Theme1", ("Level", level), ("levelfailcount", fails));
		Assert.Equal (targets, Game.Text ("LDTargetText2"));
		Assert.Equal (time, Game.Text ("LDTargetTime2"));
	}

	[Fact]
	public void TheBriefingPicksEachOfItsThreeTexts ()
	{
		System.Collections.Generic.HashSet<string> seen = new System.Collections.Generic.HashSet<string> ();
		// If the three texts were picked evenly, 30 starts would miss one of them with a chance of
		// about 3 × (2/3)^30, near 1 in 64,000.
		for (int i = 0; i < 30; i++) {
			Game.Start ("Theme1", ("Level", 1));
			seen.Add (Game.Text ("levelTextDetails"));
		}
		Assert.Equal (3, seen.Count);
	}

	[Fact]
	public void ATimedLevelCountsDown ()
	{
		GameManagerScript gm = Game.Level (3);
		Host.Run (3);
		Assert.Equal ("01:16", Game.Text ("timertext"));
	}

	[Fact]
	public void ABonusLevelCountsBonusHitsAndEndsAtTimeOut ()
	{
		Game.Level (5);
		Game.Kill ("BonusBalloon");
		Assert.Equal (":1", Game.Text ("targetText"));
		// The bonus level ends by itself once its time, 1:00 s in the briefing, runs out.
		Host.Run (58);
		Assert.Equal ("LevelcompleteNew", Application.loadedLevelName);
		Assert.Equal (200, PlayerPrefs.GetInt ("coins"));
	}

	[Fact]
	public void TheFirstPlayRunsTheHudTutorialOnce ()
	{
		// Without the firstTime pref the tutorial runs, and it stores firstTime as 1 so that it
		// won't run again.
		Game.Start ("Theme1", ("Level", 1));
		Game.Do ("tap crossBtn");
		Host.Run (1.1f);
		Assert.Equal ("SHOOT", Game.Text ("introText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("firstTime"));
	}

	[Fact]
	public void AGunUpgradeOnOfferKeepsTimeFrozenBehindItsPage ()
	{
		// canUpgradeGun is static, so the finally block puts it back for the tests that follow.
		GunSeleCtionNew.canUpgradeGun = true;
		try {
			Game.Start ("Theme1", ("Level", 1), ("firstTime", 1));
			Game.Do ("tap crossBtn");
			Assert.True (Game.Find<GameManagerScript> ("GameManager").upgradeGunPage.activeSelf);
			Assert.Equal (0, Time.timeScale);
			Game.Do ("tap upgradeOKBtn");
			Assert.Equal ("GunselectionNew", Application.loadedLevelName);
		} finally {
			GunSeleCtionNew.canUpgradeGun = false;
		}
	}
}

/*
 * Plays level 1 through Game.Level, which returns the GameManagerScript whose Coins and
 * FinishedTargets are checked. The gun is driven by held or tapped keys, touches and kills of
 * named targets, while Host advances time. The tests cover single-shot firing, magazines and
 * reloading, running out of magazines, the zoom scope and slider, and the coin payout per target.
 */
using UnityEngine;
using Xunit;

public class ShootingTests
{
	[Fact]
	public void TheTriggerFiresOneShotAMagazineReloadsAndZoomChangesTheView ()
	{
		GameManagerScript gm = Game.Level (1);
		AeroplaneHealth plane = Game.Find<AeroplaneHealth> ("AeroplaneBody");
		Assert.Equal ("5/5", Game.Text ("MaggBulletsText"));
		Game.Do ("aim Aeroplane");
		// Holding the trigger for a second fires only one shot, taking the plane's health to 1 and
		// the magazine to 4/5. After a 0.6 second pause, a second press kills it for 800 coins.
		Game.Do ("hold LeftControl");
		Host.Run (1);
		Assert.Equal (1, plane.health);
		Assert.Equal ("4/5", Game.Text ("MaggBulletsText"));
		Game.Do ("release LeftControl");
		Host.Run (0.6f);
		Game.Do ("hold LeftControl");
		Game.Do ("release LeftControl");
		Assert.Equal (800, gm.Coins);
		Assert.Equal (1, gm.FinishedTargets);
		Assert.Contains (Host.Objects, g => g.name == "PoinsEarned(Clone)" && g.GetComponent<GUIText> ().text == "+800");
		Assert.Contains (Host.Objects, g => g.name == "PoinsEarned(Clone)" && g.GetComponent<GUIText> ().text.EndsWith ("!"));
		Assert.NotNull (GameObject.Find ("Aeroplane").GetComponent<Rigidbody> ());
		Host.Run (0.6f);
		// The three helicopter kills use the last three rounds, since two went on the plane. The
		// gun then reloads and is full again after two seconds.
		for (int i = 0; i < 3; i++) Game.Kill ("Helicopter");
		Assert.Equal ("0/5", Game.Text ("MaggBulletsText"));
		Assert.True (Game.Find<Gun> ("Gun1").reloading);
		Host.Run (2);
		Assert.Equal ("5/5", Game.Text ("MaggBulletsText"));

		Game.Do ("tap ZoomScopeNew");
		Host.Frame ();
		Assert.Equal (30, Camera.main.fieldOfView);
		Game.Do ("tap ZoomScopeNew");
		Host.Frame ();
		Assert.Equal (60, Camera.main.fieldOfView);
	}

	[Fact]
	public void EachEmptiedMagazineTakesOneOffAndTheLastFailsTheLevel ()
	{
		Game.Level (1);
		// Facing the camera backwards makes every shot miss. Each round of five shots 0.6 seconds
		// apart empties a magazine and lowers the count, and emptying the third magazine loads
		// LevelFailNew.
		Camera.main.transform.LookAt (Camera.main.transform.position - Vector3.forward);
		Assert.Equal ("3", Game.Text ("BulletsText"));
		for (int left = 2; left >= 0; left--) {
			for (int shot = 0; shot < 5; shot++) { Host.Run (0.6f); Game.Do ("key LeftControl"); }
			Assert.Equal (left.ToString (), Game.Text ("BulletsText"));
			Host.Run (2.1f);
		}
		Assert.Equal ("LevelFailNew", Application.loadedLevelName);
	}

	[Fact]
	public void TheSavedGunFiresAndTheSliderSetsItsZoom ()
	{
		Game.Level (1, false, ("SelectedGun", 2));
		Assert.Null (GameObject.Find ("Gun1"));
		Game.Kill ("Aeroplane");
		Assert.Equal (-1, Game.Find<AeroplaneHealth> ("AeroplaneBody").health);
		// Dragging on the slider at x 1195 from y 173 to 400 sets the field of view to 45. Below,
		// a second finger that stays on the slider after the first lifts drags it to y 250 for 26.
		Host.Touch (1195, 173, TouchPhase.Began);
		Host.Frame ();
		Host.Touch (1195, 400, TouchPhase.Moved);
		Host.Frame ();
		Assert.Equal (45, Camera.main.fieldOfView);
		Host.Touch (1195, 400, TouchPhase.Ended);
		Host.Frame ();
		Host.Touch (100, 100, TouchPhase.Began, 0);
		Host.Touch (1195, 410, TouchPhase.Began, 1);
		Host.Frame ();
		Host.Touch (100, 100, TouchPhase.Ended, 0);
		Host.Touch (1195, 410, TouchPhase.Stationary, 1);
		Host.Frame ();
		Host.Touch (1195, 250, TouchPhase.Moved, 1);
		Host.Frame ();
		Assert.Equal (26, Camera.main.fieldOfView);
		GunHandler guns = Game.Find<GunHandler> ("Player");
		GameObject slider = Game.Find<vSliderRam> ("ZoomSlider").SliderBG.gameObject;
		guns.CurrentGun = 0;
		Host.Frame ();
		Assert.False (slider.activeSelf);
		guns.CurrentGun = 2;
		Host.Frame ();
		Assert.True (slider.activeSelf);
	}

	[Theory]
	[InlineData ("Aeroplane", 1, 800)]
	[InlineData ("Aeroplane", 2, 200)]
	[InlineData ("FighterPlane", 1, 1000)]
	[InlineData ("FighterPlane", 2, 800)]
	[InlineData ("ShootingPlane", 1, 700)]
	[InlineData ("ShootingPlane", 2, 250)]
	[InlineData ("Helicopter", 1, 1000)]
	[InlineData ("Helicopter", 2, 500)]
	[InlineData ("rotatingPlane", 1, 500)]
	[InlineData ("BonusBalloon", 1, 200)]
	[InlineData ("Bottle", 1, 100)]
	public void AKillPaysByTargetTypeAndReplay (string target, int unlocked, int coins)
	{
		// An unlocked count of 2 makes level 1 a replay, which lowers the pay for most targets.
		// FinishedTargets, preset to 2, is expected to stay unchanged.
		GameManagerScript gm = Game.Level (1, false, ("SelectedGun", 2), ("LevelsUnlocked1", unlocked));
		gm.FinishedTargets = 2;
		Game.Kill (target);
		Assert.Equal (coins, gm.Coins);
		Assert.Equal (2, gm.FinishedTargets);
	}
}

using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void SpawnedPlanesFlyTheirWaypointsAndEscapedPlanesFailTheLevel ()
	{
		Game.Level (1, true);
		Host.Run (5);
		waypointscript spawned = Object.FindObjectsOfType<waypointscript> ().First (p => p.name.EndsWith ("(Clone)"));
		Assert.Equal (3, spawned.wayPoints.Length);
		Vector3 start = spawned.transform.position;
		Host.Frame ();
		Assert.NotEqual (start, spawned.transform.position);
		foreach (waypointscript plane in Object.FindObjectsOfType<waypointscript> ()) plane.Patrolspeed = 500;
		for (int i = 0; i < 60 && Application.loadedLevelName == "Theme1"; i++) Host.Run (1);
		Assert.Equal ("LevelFailNew", Application.loadedLevelName);
		Host.Frame ();
		Assert.Equal ("TERRORIST PLANES ARE ESCAPED", Game.Text ("LevelFailReason"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelfailcount"));
	}

	[Fact]
	public void ShootingPlanesWearTheHealthDownToTheSaveMePage ()
	{
		GameManagerScript gm = Game.Level (1);
		PlayerHealthScript player = Game.Find<PlayerHealthScript> ("MainPlayer");
		Host.Run (3);
		Assert.Equal (80, player.currhealth);
		Host.Run (12);
		Assert.True (player.TempBool);
		Assert.True (gm.SaveMeHealthPage.activeSelf);
		Game.Do ("press SaveMeCloseOnHealthLoss");
		Host.Run (0.5f);
		Assert.Equal ("LevelFailNew", Application.loadedLevelName);
		Host.Frame ();
		Assert.Equal ("YOU ARE ATTACKED BY ENEMIES", Game.Text ("LevelFailReason"));
	}

	[Fact]
	public void AKilledShootingPlaneStopsFiring ()
	{
		Game.Level (1, false, ("SelectedGun", 2));
		PlayerHealthScript player = Game.Find<PlayerHealthScript> ("MainPlayer");
		Game.Kill ("ShootingPlane");
		Game.Kill ("FighterPlane");
		Host.Run (3);
		Assert.Equal (100, player.currhealth);
	}

	[Fact]
	public void ABystanderHitRagdollsAndFailsTheLevel ()
	{
		Game.Level (1);
		Game.Kill ("BystanderBody");
		Assert.False (Game.Find<Animator> ("Bystander").enabled);
		Assert.False (Game.Find<Rigidbody> ("BystanderBody").isKinematic);
		Assert.NotNull (GameObject.Find ("RedBlood(Clone)"));
		Host.Run (1.5f);
		Assert.Equal ("levelFail", Application.loadedLevelName);
	}

}

/*
 * Runs level 1 and checks what enemies do: spawned planes fly their waypoints, shooting planes
 * wear the health down, killed planes stop, and a bystander hit fails the level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void SpawnedPlanesFlyTheirWaypointsAndEscapedPlanesFailTheLevel ()
	{
		Game.Level (1, true);
		Game.Find<PlayerHealthScript> ("MainPlayer").TempBool = true;
		Host.Run (5);
		// A spawned plane is told apart from the scene's own planes by the (Clone) ending that
		// Instantiate gives its name.
		waypointscript spawned = Object.FindObjectsOfType<waypointscript> ().First (p => p.name.EndsWith ("(Clone)"));
		Assert.Equal (3, spawned.wayPoints.Length);
		Vector3 last = spawned.transform.position;
		Host.Frame ();
		Assert.NotEqual (last, spawned.transform.position);
		// The loop ends when the plane is destroyed, because a destroyed object converts to false;
		// last then holds its final position, which must be at the third waypoint.
		for (int i = 0; spawned && i < 900; i++) { last = spawned.transform.position; Host.Frame (); }
		Assert.Equal (0, Vector3.Distance (last, spawned.wayPoints [2].position), 0);
		// Up to 130 s are run, so the escaped planes have time to end the level.
		for (int i = 0; i < 130 && Application.loadedLevelName == "Theme1"; i++) Host.Run (1);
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
		// Three seconds of fire take 20 of the 100 health, and the green bar is then 0.8 of the
		// red one.
		Assert.Equal (80, player.currhealth);
		Assert.Equal (0.8f * gm.healthred.pixelInset.width, gm.healthGreen.pixelInset.width, 3);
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
		// With gun 2, both planes are down before they fire, so health stays at 100.
		Game.Kill ("ShootingPlane");
		Game.Kill ("FighterPlane");
		Host.Run (3);
		Assert.Equal (100, player.currhealth);
	}

	[Fact]
	public void AShotDownRotatingPlaneStopsWhereItWasHit ()
	{
		Game.Level (1);
		Game.Kill ("rotatingPlane");
		Vector3 hit = GameObject.Find ("rotatingPlane").transform.position;
		Host.Run (1);
		Assert.Equal (hit, GameObject.Find ("rotatingPlane").transform.position);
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

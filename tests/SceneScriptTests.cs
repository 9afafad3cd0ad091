/*
 * Builds small scenes through Game.Own and runs the example's scene scripts in them: themes and
 * targets, tweened scenery, spinners and bodies, walkers, animator flags, cameras and effects.
 * Each build makes plain objects with Add, At and Named and sets fields and static flags. Time is
 * then run before positions, angles and active states are read, and inactive objects are reached
 * through Host.Objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneScriptTests
{
	/// <summary>
	/// Reuses an object that already has this name, so repeated calls stack components on one
	/// object, and moves it to the given point on each call, to the origin by default; this is why
	/// the Crate and Rock calls repeat their coordinates.
	/// </summary>
	static T Add<T> (string name, float x = 0, float y = 0, float z = 0) where T : Component
	{
		GameObject go = GameObject.Find (name) ?? new GameObject (name);
		go.transform.position = new Vector3 (x, y, z);
		return go.AddComponent<T> ();
	}

	static Transform At (string name, float x, float y, float z) => Add<BoxCollider> (name, x, y, z).transform;
	static GameObject Named (string name) => new GameObject (name);

	[Fact]
	public void LevelSetUpShowsTheRightThemeTargetsOneByOneGlassesAndRotation ()
	{
		Game.Own (() => {
			PlayerPrefs.SetInt ("Level", 3);
			ThemesActive themes = Add<ThemesActive> ("Themes");
			themes.Theme1 = Named ("Day");
			themes.Theme2 = Named ("Night");
			IndustrythemeEnable industry = Add<IndustrythemeEnable> ("Industry");
			foreach (string part in new [] { "theme1", "theme2", "theme3", "theme1Dummy", "theme2Dummy", "theme3Dummy" })
				typeof (IndustrythemeEnable).GetField (part).SetValue (industry, Named (part));
			industry.enableTheme2 = true;
			randomizeTargets targets = Add<randomizeTargets> ("Targets");
			targets.targets = new [] { Named ("T1"), Named ("T2"), Named ("T3") };
			targets.Targetset2 = Named ("Set2");
			targets.Targetset2.SetActive (false);
			targets.leftArrow = Add<GUITexture> ("Arrow");
			SpecialGlass glass = Add<SpecialGlass> ("Glasses");
			glass.GalssesAvail = new [] { Named ("G1"), Named ("G2"), Named ("G3") };
			Add<RoundRotation> ("Wheel");
			Add<StopCircleRotation> ("Wheel").targetCount = 2;
			Add<Test> ("Child").Parent = Named ("Holder").transform;
			generateObstacles thrower = Add<generateObstacles> ("Thrower");
			thrower.refObjct = Named ("Aim");
			thrower.refObjct.transform.position = new Vector3 (10, 0, 0);
		});
		// The chain passes only if all three names are hidden, since any object found would make
		// it non-null.
		Assert.Null (GameObject.Find ("Day") ?? GameObject.Find ("theme1") ?? GameObject.Find ("theme3Dummy"));
		Assert.NotNull (GameObject.Find ("Night"));
		Assert.NotNull (GameObject.Find ("theme2Dummy"));
		Host.Frame ();
		// Exactly one of the three targets is active after the first frame; the lambda relies on
		// GameObject converting to false when the object is missing.
		Assert.Single (new [] { "T1", "T2", "T3" }, t => GameObject.Find (t));
		Assert.Equal ("Holder", GameObject.Find ("Child").transform.parent.name);
		SpecialGlass.hitCount = 2;
		Transform wheel = GameObject.Find ("Wheel").transform;
		Host.Run (1);
		Assert.Null (GameObject.Find ("G2"));
		Assert.NotNull (GameObject.Find ("G1"));
		Assert.True (wheel.eulerAngles.z > 25);
		// Matching targetCount, set to 2 in the build, stops the wheel, and the angle taken one
		// frame later must then hold for 3.5 s.
		Game.Find<StopCircleRotation> ("Wheel").HittedCount = 2;
		Host.Frame ();
		float stopped = wheel.eulerAngles.z;
		Host.Run (3.5f);
		Assert.Equal (stopped, wheel.eulerAngles.z);
		// The clone heads for Aim, which sits at x = 10 while the thrower is at the origin, so its
		// x velocity is positive.
		Rigidbody thrown = GameObject.Find ("target1(Clone)").GetComponent<Rigidbody> ();
		Assert.True (thrown.velocity.x > 0);
		Host.Run (6);
		Assert.Equal (3, new [] { "T1", "T2", "T3" }.Count (t => GameObject.Find (t)));
		Host.Run (10);
		Assert.NotNull (GameObject.Find ("Set2"));
		Assert.True (Game.Find<GUITexture> ("Arrow").enabled);
		Host.Run (2.1f);
		Assert.False (Game.Find<GUITexture> ("Arrow").enabled);
	}

	[Fact]
	public void TweenedSceneryMovesAndTurnsAsItsScriptsSay ()
	{
		Game.Own (() => {
			Add<movingCloud> ("Cloud").varSpeed = 10;
			Add<movingUpDown> ("Box");
			Add<moveUpOnce> ("Riser");
			Add<rotateBox> ("Lid");
			Add<rotateCircle> ("Circle").varySpeed = 1;
		});
		Host.Run (1);
		Assert.Equal (-50, GameObject.Find ("Cloud").transform.position.z, 0);
		Assert.Equal (-2, GameObject.Find ("Box").transform.position.y, 1);
		Assert.Equal (3, GameObject.Find ("Riser").transform.position.y, 1);
		// Angles are read back from eulerAngles, so 340 is the heading of a −20° turn and 330 that
		// of a −30° turn.
		Assert.Equal (340, GameObject.Find ("Lid").transform.eulerAngles.x, 0);
		Assert.Equal (330, GameObject.Find ("Circle").transform.eulerAngles.z, 0);
		Host.Run (9);
		Assert.Equal (-3, GameObject.Find ("Riser").transform.position.y, 1);
	}

	[Fact]
	public void SpinnersAndBodiesTurnAndMove ()
	{
		Game.Own (() => {
			Add<tableRotation> ("Table");
			Add<motarRotation> ("Mortar");
			Add<fanRotatScript> ("Fan").axis = "y";
			// Gravity is off on both bodies, so the bullet and the rocket move only through their
			// scripts.
			Add<Rigidbody> ("Bullet").useGravity = false;
			Add<BulletScript> ("Bullet").lifeTime = 2;
			Add<Rigidbody> ("Rocket").useGravity = false;
			Add<forcetest> ("Rocket");
			Add<hingeSCript> ("Door").JointObject = Named ("Hinge");
			// The joint sits on Hinge, which Named made just before, and holds Frame's body;
			// hingeSCript is expected to clear it within a second.
			GameObject.Find ("Hinge").AddComponent<HingeJoint> ().connectedBody = Add<Rigidbody> ("Frame");
		});
		Host.Run (1);
		Assert.Equal (21, GameObject.Find ("Table").transform.eulerAngles.y, 0);
		Assert.Equal (329, GameObject.Find ("Mortar").transform.eulerAngles.y, 0);
		Assert.Equal (31, GameObject.Find ("Fan").transform.eulerAngles.y, 0);
		Assert.True (GameObject.Find ("Bullet").transform.position.z > 5);
		Assert.True (GameObject.Find ("Rocket").transform.position.y > 1000);
		Assert.Null (Game.Find<HingeJoint> ("Hinge").connectedBody);
		Host.Run (1.1f);
		Assert.Null (GameObject.Find ("Bullet"));
	}

	[Fact]
	public void WalkersPatrolTurnAndStopWhenDead ()
	{
		Game.Own (() => {
			walkingChar walker = Add<walkingChar> ("Walker");
			walker.gameObject.AddComponent<Animator> ();
			// The walker goes between z = 0 and z = 3, so facing −z after 1.5 s means it has
			// turned back toward From.
			walker.from = At ("From", 0, 0, 0);
			walker.to = At ("To", 0, 0, 3);
			walker.canMove = true;
			walker.gameObject.AddComponent<CharacterAnimation> ();
			walker.gameObject.AddComponent<changeAnimation> ().target = Named ("Lookout");
			walkingChar1 round = Add<walkingChar1> ("Rounder", 0, 0, 10);
			round.gameObject.AddComponent<Animator> ();
			// The rounder starts on P1 and walks the square P1, P2, P3, P4; x above 4 and facing
			// +z after 2.5 s put it on the side from P2 (5, 0, 10) to P3 (5, 0, 15).
			round.Place1 = At ("P1", 0, 0, 10);
			round.Place2 = At ("P2", 5, 0, 10);
			round.Place3 = At ("P3", 5, 0, 15);
			round.Place4 = At ("P4", 0, 0, 15);
			round.canMove = true;
			walkingChar3 other = Add<walkingChar3> ("Other", 20, 0, 0);
			other.gameObject.AddComponent<Animator> ().SetBool ("death", true);
			other.from = At ("F3", 20, 0, 0);
			other.to = At ("T3", 20, 0, 5);
			other.canMove = true;
		});
		Host.Run (1.5f);
		Transform walker = GameObject.Find ("Walker").transform;
		Assert.True (walker.forward.z < -0.99f);
		Host.Run (1);
		Assert.True (GameObject.Find ("Rounder").transform.position.x > 4);
		Assert.True (GameObject.Find ("Rounder").transform.forward.z > 0.9f);
		Assert.Equal (new Vector3 (20, 0, 0), GameObject.Find ("Other").transform.position);
		Object.Destroy (GameObject.Find ("Lookout"));
		Host.Run (0.1f);
		Assert.True (Game.Find<Animator> ("Walker").GetBool ("IdleWalk"));
		Game.Find<walkingChar> ("Walker").canMove = false;
		Game.Do ("press StartWalk");
		Assert.True (Game.Find<walkingChar> ("Walker").canMove);
	}

	[Fact]
	public void CharacterAnimationFlagsAndTimersSetTheAnimator ()
	{
		Game.Own (() => {
			CharacterAnimation dancer = Add<CharacterAnimation> ("Dancer");
			dancer.gameObject.AddComponent<Animator> ();
			// The four flags are set together; one frame later each shows as its animator bool,
			// Transit shows too, and sitting2 has been cleared.
			dancer.sitting2 = dancer.Dancing = dancer.islying = dancer.isServe = true;
			MainCharActions hero = Add<MainCharActions> ("Hero");
			hero.gameObject.AddComponent<Animator> ();
			hero.sitTwoHand = true;
			Add<Animator> ("Fast");
			Add<animationSpeed> ("Fast").animSpeed = 2;
			Add<Animator> ("Late");
			Add<invokeAnim> ("Late").delaytime = 1;
			Add<Animator> ("Pauser");
			Add<stopAnimation> ("Pauser");
		});
		Host.Frame ();
		Animator dancer = Game.Find<Animator> ("Dancer");
		Assert.True (dancer.GetBool ("sittingIdle") && dancer.GetBool ("Dance") && dancer.GetBool ("lying") && dancer.GetBool ("Serve") && dancer.GetBool ("Transit"));
		Assert.False (dancer.GetBool ("Walk"));
		Assert.False (Game.Find<CharacterAnimation> ("Dancer").sitting2);
		Assert.True (Game.Find<Animator> ("Hero").GetBool ("twoHandSit"));
		Assert.Equal (2, Game.Find<Animator> ("Fast").speed);
		Assert.Equal (0, Game.Find<Animator> ("Late").speed);
		Host.Run (1.1f);
		Assert.Equal (1, Game.Find<Animator> ("Late").speed);
		// By about 2.1 s in all, stopAnimation has turned the animator off, and by 4.1 s it is
		// back on.
		Host.Run (1);
		Assert.False (Game.Find<Animator> ("Pauser").enabled);
		Host.Run (2);
		Assert.True (Game.Find<Animator> ("Pauser").enabled);
	}

	[Fact]
	public void CamerasFollowOrFaceTheirTargets ()
	{
		Game.Own (() => {
			GameObject bullet = Named ("Shot");
			bullet.tag = "bullet";
			bullet.transform.position = new Vector3 (0, 0, 20);
			Named ("Guncam").transform.position = new Vector3 (10, 0, 0);
			camerFollow follow = Add<camerFollow> ("Chaser");
			follow.FpsCamera = Named ("Fps");
			Add<followBullet> ("Watcher", 0, 0, 0);
			Add<lookatScript> ("Looker", 0, 0, 0);
			cameraFollowBullet.target = bullet;
			cameraFollowBullet.targetFollow = true;
			Add<cameraFollowBullet> ("Tracker");
		});
		Host.Run (1);
		Transform chaser = GameObject.Find ("Chaser").transform;
		Assert.Equal (Vector3.zero, chaser.position);
		camerFollow.isCamFollow = true;
		Host.Run (1);
		// While following, the chaser sits about one unit behind the shot at z = 20 and looks
		// forward and down at it.
		Assert.Equal (19, chaser.position.z, 1);
		Assert.True (chaser.forward.z > 0.3f && chaser.forward.y < 0);
		Assert.True (GameObject.Find ("Watcher").transform.forward.z > 0.99f);
		Assert.InRange (GameObject.Find ("Watcher").transform.position.z, 5, 10);
		Assert.True (GameObject.Find ("Looker").transform.forward.x > 0.99f);
		GameObject.Find ("Shot").transform.position = new Vector3 (0, 0, 50);
		Host.Run (2);
		Assert.True (GameObject.Find ("Tracker").transform.position.z > 40);
		cameraFollowBullet.targetFollow = camerFollow.isCamFollow = false;
	}

	[Fact]
	public void EffectsPushSpawnDimAndEndThemselves ()
	{
		Game.Own (() => {
			// Crate is 2 units from Blast at the origin, within Radius 5, and with gravity off
			// only the blast moves it.
			Add<Rigidbody> ("Crate", 2, 0, 0).useGravity = false;
			Add<BoxCollider> ("Crate", 2, 0, 0);
			Explosion blast = Add<Explosion> ("Blast");
			blast.Force = 100;
			blast.Radius = 5;
			ExplosionObject debris = Add<ExplosionObject> ("Debris");
			debris.Prefab = Host.Prefab (Named ("Piece"));
			debris.Num = 4;
			Add<Light> ("Flash").intensity = 8;
			Add<FlashLight> ("Flash");
			smokeEffect smoke = Add<smokeEffect> ("Chimney");
			smoke.Effpostion = Named ("Top");
			smoke.ParticleEffect = Host.Prefab (Named ("Smoke"));
			Add<CFX_AutoDestructShuriken> ("Spark");
			ParticleSystem trail = Add<ParticleSystem> ("SparkTrail");
			trail.duration = 3;
			trail.transform.parent = GameObject.Find ("Spark").transform;
			Add<CFX_AutoDestructShuriken> ("Glow").OnlyDeactivate = true;
			Add<ParticleSystem> ("Fixed");
			Add<CFX_ShurikenThreadFix> ("Fixed");
			Add<destroyCode> ("Rock", 0, 10, 0);
			Add<BoxCollider> ("Rock", 0, 10, 0).isTrigger = true;
			Add<BoxCollider> ("Floor", 0, 8, 0).tag = "Ground";
			Add<GUIText> ("Title");
			Add<ScaleFonts> ("Title").offset = new Vector2 (0.5f, 0.25f);
		});
		// Through AddExplosionForce, falloff 1 − 2/5 gives 100 × 0.6 = 60, and one step adds 60 ×
		// 0.02 / mass 1 = 1.2. The x share 2/√13 is the direction from (0, −3, 0) to (2, 0, 0),
		// which matches an upwards modifier of 3, about 0.666 in all. The single frame in Game.Own
		// has already run that step.
		Assert.Equal (60 * 0.02f * 2 / (float)System.Math.Sqrt (13), Game.Find<Rigidbody> ("Crate").velocity.x, 3);
		Assert.Equal (4, Host.Objects.Count (g => g.name == "Piece(Clone)"));
		Assert.Equal ("Chimney", GameObject.Find ("Smoke(Clone)").transform.parent.name);
		Assert.Equal (128, Game.Find<GUIText> ("Title").fontSize);
		Assert.Equal (200, Game.Find<GUIText> ("Title").pixelOffset.y);
		// The inactive Fixed can't be found by name, so it is reactivated through Host.Objects;
		// emission is off right after the enable and on again a frame later.
		GameObject.Find ("Fixed").SetActive (false);
		Host.Objects.Single (g => g.name == "Fixed").SetActive (true);
		Assert.False (Game.Find<ParticleSystem> ("Fixed").enableEmission);
		Host.Frame ();
		Assert.True (Game.Find<ParticleSystem> ("Fixed").enableEmission);
		// With the default size 1, the rock's box spans y 8 to 9 at 8.5 and the floor's spans 7.5
		// to 8.5, so they now overlap, where at y = 10 (9.5 to 10.5) they did not.
		Game.Find<Transform> ("Rock").position = new Vector3 (0, 8.5f, 0);
		Host.Frame ();
		Assert.Null (GameObject.Find ("Rock"));
		Host.Run (2);
		Assert.Equal (0, Host.Objects.Count (g => g.name == "Piece(Clone)"));
		Assert.Equal (8 - 2 * 2.1f, Game.Find<Light> ("Flash").intensity, 1);
		// OnlyDeactivate hides Glow instead of destroying it, so it is looked up among all
		// objects.
		Assert.False (Host.Objects.Single (g => g.name == "Glow").activeSelf);
		Host.Run (0.5f);
		// Spark lasts while its child trail, 3 s long, is alive, and is gone once the trail ends.
		Assert.NotNull (GameObject.Find ("Spark"));
		Host.Run (1.5f);
		Assert.Null (GameObject.Find ("Spark"));
	}
}

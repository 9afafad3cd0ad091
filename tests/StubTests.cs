/*
 * Checks stand-alone behaviours on objects built in code or on loaded scenes: a bobbing balloon,
 * the store screen's slide-in and press animation, and the button that hands a mesh baker its
 * objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StubTests
{
	[Fact]
	public void ABalloonBobsOneUnitDownAndBack ()
	{
		Game.Own (() => new GameObject ("Balloon").AddComponent<movingBallon> ());
		Transform balloon = GameObject.Find ("Balloon").transform;
		// Over two seconds the balloon sinks one unit, and over the next two it returns.
		Host.Run (2);
		Assert.Equal (-1, balloon.position.y, 1);
		Host.Run (2);
		Assert.Equal (0, balloon.position.y, 1);
	}

	[Fact]
	public void TheStoreSlidesItsButtonsInAnimatesPressesAndGoesHome ()
	{
		Game.Start ("StoreNew");
		Host.Run (2);
		Assert.Equal (0.2f, GameObject.Find ("Buy6K").transform.position.y, 3);
		Assert.Equal (0.2f, GameObject.Find ("BuyNoadds").transform.position.y, 3);
		Game.Do ("tap Buy3K");
		// A pressed button first flips its x scale below zero and plays the button sound, then
		// settles at 0 within a further 0.3 seconds.
		Host.Run (0.05f);
		Assert.True (GameObject.Find ("Buy3K").transform.localScale.x < -0.01f);
		Assert.True (Game.Logged ("Sound BUTTON"));
		Host.Run (0.3f);
		Assert.Equal (0, GameObject.Find ("Buy3K").transform.localScale.x, 3);
		Game.Do ("tap storeHome");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheBakeButtonHandsTheBakerItsObjectsAndShowsTheTime ()
	{
		Game.Own (() => {
			GameObject target = new GameObject ("Target");
			target.AddComponent<MB3_TextureBaker> ().objsToMesh.AddRange (new [] { new GameObject ("Crate"), new GameObject ("Barrel") });
			new GameObject ("Mesh") { transform = { parent = target.transform } }.AddComponent<MB3_MeshBaker> ();
			new GameObject ("Baker").AddComponent<BakeTexturesAtRuntime> ().target = target;
		});
		// Clicking the runtime GUI button should combine the texture baker's objects in listed
		// order, apply the mesh and share the bake results.
		Host.ClickGui ("Combine textures & build combined mesh");
		Host.Frame ();
		MB3_MeshBaker mesh = Game.Find<MB3_MeshBaker> ("Mesh");
		Assert.Equal (new [] { "Crate", "Barrel" }, mesh.combined.Select (g => g.name));
		Assert.True (mesh.applied);
		Assert.Same (Game.Find<MB3_TextureBaker> ("Target").textureBakeResults, mesh.textureBakeResults);
		Assert.StartsWith ("Time to bake textures: ", GUILayout.Labels.Single ());
	}
}

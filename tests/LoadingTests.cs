/*
 * Builds a scene with only LoadingCode and its four GUI parts, and checks that the percent climbs
 * from 1% by no more than one a frame and reaches 98 to 100% before LevelToGo loads. The assembly
 * attribute runs the tests one at a time, since they share Host's static state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LoadingTests
{
	[Fact]
	public void LoadingCountsToAHundredThenLoadsTheLevelToGo ()
	{
		Host.Reset ();
		Host.Scenes ["LoadingOnly"] = () => {
			LoadingCode code = new GameObject ("Loading").AddComponent<LoadingCode> ();
			code.Propgressbar = new GameObject ("bar").AddComponent<GUITexture> ();
			code.loadBg = new GameObject ("bg").AddComponent<GUITexture> ();
			code.LoadingPer = new GameObject ("per").AddComponent<GUIText> ();
			code.DescriptionText = new GameObject ("text").AddComponent<GUIText> ();
		};
		Host.Scenes ["Next"] = () => { };
		LoadingCode.LevelToGo = "Next";
		Host.Load ("LoadingOnly");
		GUIText percent = GameObject.Find ("per").GetComponent<GUIText> ();
		Host.Frame ();
		Assert.Equal ("1%", percent.text);
		int last = 1;
		// Time.time < 10 stops the loop if the load never happens, and percent turns false once
		// its scene is gone.
		while (Application.loadedLevelName == "LoadingOnly" && Time.time < 10) {
			Host.Frame ();
			if (percent) {
				int shown = int.Parse (percent.text.TrimEnd ('%'));
				Assert.InRange (shown, last, last + 1);
				last = shown;
			}
		}
		Assert.InRange (last, 98, 100);
		Assert.Equal ("Next", Application.loadedLevelName);
	}
}

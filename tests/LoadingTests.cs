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
		Host.Run (2);
		Assert.Equal ("LoadingOnly", Application.loadedLevelName);
		Assert.True (int.Parse (percent.text.TrimEnd ('%')) > 10);
		Host.Run (3);
		Assert.Equal ("Next", Application.loadedLevelName);
	}
}

/*
 * Start and Level go through Load, which resets Host, a few static flags and the PlayerPrefs
 * before loading a scene, while Own runs a test's own build action as the scene named Own. Every
 * player action goes through Program.Run commands.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>Starts the example's scenes, or a small scene of a test's own, and acts as a player would.</summary>
static class Game
{
	public static void Start (string scene, params (string key, object value)[] prefs)
	{
		Load (scene, prefs);
		Host.Frame ();
	}

	/// <summary>A level with the tutorial seen, planes not spawning unless asked, past the briefing.</summary>
	public static GameManagerScript Level (int level, bool spawns = false, params (string key, object value)[] prefs)
	{
		// The caller's prefs are set after these fixed ones, so they can override them.
		Load ("Theme1", prefs, ("firstTime", 1), ("CurrentTheme", 1), ("LevelsUnlocked1", 1), ("Level", level));
		// Spawning is switched before the first frame runs.
		GameObject.Find ("LevelManager").GetComponent<LevelManager> ().instantiatePlane = spawns;
		Host.Frame ();
		Do ("tap crossBtn");
		Host.Run (1.2f);
		return Find<GameManagerScript> ("GameManager");
	}

	static void Load (string scene, (string key, object value)[] prefs, params (string key, object value)[] fixedPrefs)
	{
		Host.Reset ();
		mute.mute1 = mute.mute2 = false;
		AppStore.Paid = false;
		FreeGiftCountDown.FreeGiftWon = false;
		Scenes.Register ();
		// Ints go to SetInt, and every other value is cast to string.
		foreach (var pref in fixedPrefs.Concat (prefs))
			if (pref.value is int number) PlayerPrefs.SetInt (pref.key, number);
			else PlayerPrefs.SetString (pref.key, (string)pref.value);
		Host.Load (scene);
	}

	public static void Own (Action build)
	{
		Host.Reset ();
		Host.Scenes ["Own"] = build;
		Host.Load ("Own");
		Host.Frame ();
	}

	public static string Do (string command) => Program.Run (command);

	public static void Kill (string target)
	{
		// Aiming, then holding and releasing LeftControl, is how a shot is fired here; 0.6 s lets
		// it land.
		Do ("aim " + target);
		Do ("hold LeftControl");
		Do ("release LeftControl");
		Host.Run (0.6f);
	}

	public static T Find<T> (string name) => GameObject.Find (name).GetComponent<T> ();
	/// <summary>
	/// GUIText is tried first, then UI Text.
	/// </summary>
	public static string Text (string name) => Find<GUIText> (name)?.text ?? Find<UnityEngine.UI.Text> (name).text;
	public static bool Logged (string line) => Host.Log.Contains (line);
}

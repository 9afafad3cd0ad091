// Stand-ins for outside services that are not rebuilt here: analytics, an ad network and an app
// store. Each only logs or answers, plainly.
using System;
using UnityEngine;

/// <summary>Stand-in for Firebase analytics: the event is logged.</summary>
public static class FirebaseAnalyticsHandler
{
	public static void TrackEvent (string name) => Debug.Log ("Analytics " + name);
}

/// <summary>Stand-in for the ad network: a rewarded video reports itself watched, an interstitial is logged.</summary>
public static class AdNetwork
{
	public static void ShowRewardedVideo (Action<bool> done)
	{
		Debug.Log ("Rewarded video watched");
		done (true);
	}

	public static void ShowInterstitial () => Debug.Log ("Interstitial shown");
}

/// <summary>Stand-in for the app store: every purchase is answered unpaid unless a test sets Paid.</summary>
public static class AppStore
{
	public static bool Paid;

	public static void Purchase (string product, Action<bool> done)
	{
		Debug.Log ("Purchase " + product + (Paid ? " paid" : " refused"));
		done (Paid);
	}
}

// Stand-in for the AppLovin SDK: no network; ads load at once and every event goes to the listener object through SendMessage.
using UnityEngine;

/// <summary>
/// Keeps one ready flag per ad kind and ignores zones; showing clears it and sends the reward event
/// before hidden.
/// </summary>
public static class AppLovin {
	static string listener;
	static bool interstitial, rewarded;

	public static void InitializeSdk () { interstitial = rewarded = false; }
	public static void SetUnityAdListener (string name) { listener = name; }
	static void Send (string ev) { GameObject.Find (listener).SendMessage ("onAppLovinEventReceived", ev); }

	public static void PreloadInterstitial (string zone) { interstitial = true; Send ("LOADEDINTER"); }
	public static bool HasPreloadedInterstitial (string zone) { return interstitial; }
	public static void ShowInterstitial () {
		Debug.Log ("AppLovin interstitial shown");
		interstitial = false;
		Send ("HIDDENINTER");
	}
	public static void LoadRewardedInterstitial (string zone) { rewarded = true; Send ("LOADEDREWARDED"); }
	public static bool IsIncentInterstitialReady (string zone) { return rewarded; }
	public static void ShowRewardedInterstitial () {
		Debug.Log ("AppLovin rewarded video shown");
		rewarded = false;
		Send ("REWARDAPPROVEDINFO");
		Send ("HIDDENREWARDED");
	}
}

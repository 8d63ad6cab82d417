/*
 * Runs Program's ad scene on the engine stub's simulated clock and checks the console log, which
 * the constructor captures, for lines that the SDK stubs write. Most tests go through StartGame,
 * which can serve a config through ConfigServer and then plays 20 seconds so every component has
 * started. Assertions count log lines, or they read PlayerPrefs and one private field.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdTests {
	/// <summary>
	/// Tests build their variants with Replace, so the attribute texts must match exactly.
	/// </summary>
	const string config = "<GameName><ads menu=\"ad\" levelsel=\"c\" levelcom=\"adc\" levelfail=\"ad\" levelpas=\"ad\" gamewin=\"ad\" adc=\"true\" adtime=\"30\" adctime=\"5\"/></GameName>";
	StringWriter log = new StringWriter ();

	/// <summary>
	/// Static state outlives each test instance, so it is reset here. Setting the AdColony listener
	/// logs a line, and that line goes to the previous writer because Console.SetOut comes after
	/// it, so Count never sees it.
	/// </summary>
	public AdTests () {
		Engine.Reset ();
		AdColony.OnV4VCResult = null;
		Console.SetOut (log);
		HttpClient.DefaultProxy = new WebProxy ();
	}

	/// <summary>
	/// Counts non-overlapping literal matches in everything logged so far in this test.
	/// </summary>
	int Count (string text) { return Regex.Matches (log.ToString (), Regex.Escape (text)).Count; }

	JAdController StartGame (string served = null) {
		if (served != null)
			ConfigServer.Serve (served);
		JAdController ads = Program.BuildScene ().GetComponent<JAdController> ();
		// Twenty seconds is 160 frames of 0.125 s, so the clock ends at 20; with no served config,
		// the proxy set in the constructor stays.
		Engine.Play (20);
		return ads;
	}

	[Fact]
	public void StartUpWithoutConfigRunsTheDefaults () {
		StartGame ().ShowAd ("menu");
		Assert.Equal (2, Count ("Chartboost interstitial cached"));
		Assert.Equal (1, Count ("AdMob interstitial created"));
		Assert.Equal (1, Count ("AdMob interstitial loaded"));
		Assert.Equal (1, Count ("AdMob banner created at Top"));
		Assert.Equal (1, Count ("Google+ button at 13, 425"));
		Assert.Equal (1, Count ("Notification in"));
		Assert.Equal (1, Count ("Chartboost interstitial shown"));
	}

	[Fact]
	public void RewardedVideoPaysOnceAdColonyIsLoaded () {
		JAdColony adColony = StartGame (config).GetComponent<JAdColony> ();
		// With vehicle 2, UnlockVehicle writes Vehicle2, which is the key the last assertion
		// reads.
		new GameObject ("Garage").AddComponent<VehicleSelection> ().vehicle = 2;
		adColony.PlayV4VCAd ("", true, true);
		Assert.Equal (1, Count ("V4VC Ad Not Available"));
		adColony.PlayV4VCAd ("zone", true, false);
		adColony.PlayV4VCAd ("zone", false, true);
		// 50 is two rewards of the 25 coins the AdColony stub reports; likewise, 400 matches two
		// toasts of 200.
		Assert.Equal (50, typeof (JAdColony).GetField ("currency", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (adColony));
		Assert.Equal (400, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (2, Count ("Toast: You Successfully Get  200 Xp"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Vehicle2"));
	}

	[Fact]
	public void ShowAdKeepsEachHandlersSpacing () {
		JAdController ads = StartGame (config);
		// The clock reads 20 here, 30 at levelsel, and 59, then 60, at the last two menu calls;
		// AppLovin is expected only at 60.
		ads.ShowAd ("menu");
		Assert.Equal (0, Count ("AppLovin interstitial shown"));
		ads.ShowAd ("levelcom");
		ads.ShowAd ("levelcom");
		Assert.Equal (1, Count ("Unity Ads video shown"));
		Engine.Play (10);
		ads.ShowAd ("levelsel");
		Assert.Equal (1, Count ("Chartboost interstitial shown"));
		Engine.Play (29);
		ads.ShowAd ("menu");
		Assert.Equal (0, Count ("AppLovin interstitial shown"));
		Engine.Play (1);
		ads.ShowAd ("menu");
		Assert.Equal (1, Count ("AppLovin interstitial shown"));
	}

	[Fact]
	public void UnknownHandlerFallsBackAndAdColonyStaysOff () {
		JAdController ads = StartGame (config.Replace ("menu=\"ad\"", "menu=\"x\"").Replace ("adc=\"true\"", "adc=\"false\""));
		ads.ShowAd ("menu");
		ads.ShowAd ("levelcom");
		Assert.Equal (1, Count ("Chartboost interstitial shown"));
		Assert.Equal (0, Count ("Unity Ads video shown"));
		// This also matches the stub's "reward listener set" line, so no listener may be set
		// either.
		Assert.Equal (0, Count ("AdColony"));
	}

	[Fact]
	public void ConfigMissingAnAttributeSetsUpNoAds () {
		StartGame (config.Replace ("adctime=\"5\"", ""));
		Assert.Equal (0, Count ("Chartboost") + Count ("AdMob"));
		Assert.True (JApplovin.instance.ShowInterestitialAd ());
	}

	[Fact]
	public void BannerHidesAndShows () {
		JAdController ads = StartGame ();
		ads.HideBanner ();
		ads.ShowBanner ();
		Assert.Equal (1, Count ("AdMob banner hidden"));
		Assert.Equal (1, Count ("AdMob banner shown"));
	}

	[Fact]
	public void PushWooshIsAddedOnceFromLevelThree () {
		// Without StartGame, components added before a Play get Start in its first frame, which is
		// when the Pushwoosh stub logs.
		JAdController ads = Program.BuildScene ().GetComponent<JAdController> ();
		PlayerPrefs.SetInt ("Level", 2);
		ads.AddPushWoosh ();
		PlayerPrefs.SetInt ("Level", 3);
		Engine.Play (1);
		Assert.Equal (0, Count ("Pushwoosh"));
		ads.AddPushWoosh ();
		ads.AddPushWoosh ();
		Engine.Play (1);
		Assert.Equal (1, Count ("Pushwoosh: registered"));
	}

	[Fact]
	public void AppLovinLoadsAgainAfterEachAdAndFailure () {
		Program.BuildScene ();
		// 0.25 s is two frames, at clock 0 and 0.125; the next 0.5 s adds four more frames.
		Engine.Play (0.25f);
		JApplovin appLovin = JApplovin.instance;
		Assert.False (appLovin.ShowInterestitialAd ());
		Engine.Play (0.5f);
		Assert.True (appLovin.ShowInterestitialAd ());
		Assert.True (appLovin.ShowInterestitialAd ());
		AppLovin.InitializeSdk ();
		// This goes through the stub's GameObject.SendMessage, which finds the handler by
		// reflection and passes the string.
		appLovin.SendMessage ("onAppLovinEventReceived", "LOADINTERFAILED");
		Assert.True (appLovin.ShowInterestitialAd ());
		Assert.False (appLovin.ShowRewardedVideo ());
		appLovin.LoadRewardedVideo ();
		Assert.True (appLovin.ShowRewardedVideo ());
		Assert.True (appLovin.ShowRewardedVideo ());
		Assert.Equal (2, Count ("Coins Increased"));
	}

	[Fact]
	public void AdColonyShowAdVShowsAUnityAdsVideoAndHideAdHidesTheBanner () {
		JAdColony adColony = StartGame ().GetComponent<JAdColony> ();
		adColony.ShowAdV ();
		adColony.HideAd ();
		Assert.Equal (1, Count ("Unity Ads video shown"));
		Assert.Equal (1, Count ("AdMob banner hidden"));
	}
}

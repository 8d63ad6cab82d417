/*
 * Puts every ad and service component on one GameObject, optionally serves the file named by the
 * first argument through ConfigServer, then shows a menu ad and a levelcom ad on the simulated
 * clock.
 */
using System.IO;
using UnityEngine;

public static class Program {
	public static GameObject BuildScene () {
		GameObject game = new GameObject ("AdController");
		game.AddComponent<JAdController> ();
		game.AddComponent<JGoogleDll> ();
		game.AddComponent<JGoogleAnalytics> ();
		game.AddComponent<ChartboostExample> ();
		game.AddComponent<JAdColony> ();
		game.AddComponent<JGplusCaller> ();
		game.AddComponent<JNotificationNative> ();
		game.AddComponent<JApplovin> ();
		game.AddComponent<JUnityAds> ();
		return game;
	}

	static void Main (string[] args) {
		if (args.Length > 0)
			ConfigServer.Serve (File.ReadAllText (args [0]));
		JAdController ads = BuildScene ().GetComponent<JAdController> ();
		// Components run Start in the first frame here, so they are ready before ShowAd; the clock
		// reaches 20, then 60.
		Engine.Play (20);
		ads.ShowAd ("menu");
		Engine.Play (40);
		ads.ShowAd ("levelcom");
	}
}

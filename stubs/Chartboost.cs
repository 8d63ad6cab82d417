// Stand-in for the Chartboost SDK: what it caches and shows goes to the log.
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost {
		public static void cacheInterstitial (CBLocation location) { Debug.Log ("Chartboost interstitial cached"); }
		public static void showInterstitial (CBLocation location) { Debug.Log ("Chartboost interstitial shown"); }
	}
}

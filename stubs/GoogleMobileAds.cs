// Stand-in for the Google Mobile Ads (AdMob) SDK: ads load at once and what they show goes to the log.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public enum AdSize { Banner }
	public enum AdPosition { Top }

	public class InterstitialAd {
		public InterstitialAd (string adUnitId) { Debug.Log ("AdMob interstitial created"); }
		public void LoadAd (AdRequest request) { Debug.Log ("AdMob interstitial loaded"); }
	}

	public class BannerView {
		public BannerView (string adUnitId, AdSize size, AdPosition position) { Debug.Log ("AdMob banner created at " + position); }
		public void LoadAd (AdRequest request) { Debug.Log ("AdMob banner loaded"); }
		public void Hide () { Debug.Log ("AdMob banner hidden"); }
		public void Show () { Debug.Log ("AdMob banner shown"); }
	}
}

/*
 * Wraps AdMob calls. StartInterstitialAd must run before LoadInterstitialAd, and
 * CreateBannerUpperCneter before B1Hide or B1Show, because those later calls use the fields that
 * the earlier ones assign.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class JGoogleDll : MonoBehaviour {
	InterstitialAd interstitial;
	BannerView banner;

	public void StartInterstitialAd () {
		interstitial = new InterstitialAd ("interstitial");
	}
	public void LoadInterstitialAd () {
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
	public void CreateBannerUpperCneter () {
		banner = new BannerView ("banner", AdSize.Banner, AdPosition.Top);
		banner.LoadAd (new AdRequest.Builder ().Build ());
	}
	public void B1Hide () {
		banner.Hide ();
	}
	public void B1Show () {
		banner.Show ();
	}
}

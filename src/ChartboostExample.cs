/*
 * Caches and shows Chartboost interstitials at the default location.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostExample : MonoBehaviour {
	public void CacheChartBoost () {
		Chartboost.cacheInterstitial (CBLocation.Default);
	}
	public void ShowChartBoost () {
		Chartboost.showInterstitial (CBLocation.Default);
	}
}

using UnityEngine;

public class JApplovin : MonoBehaviour {
	public static JApplovin instance;
	void Start () {
		instance = this;
		AppLovin.InitializeSdk();
		// Set the name of this GameObject to be used for the callbacks
		// NOTE: If you want to attach this SDK to a prefab and instantiate/destroy the prefab at will, you MUST call AppLovin.SetUnityAdListener with the name of the OLD GameObject that initialized the SDK originally.
		AppLovin.SetUnityAdListener( gameObject.name);
		// Invoke finds the method by its string name, so renaming LoadInterestitialAd breaks this
		// without a compile error.
		Invoke ("LoadInterestitialAd", 0.5f);
	}
	
	public void LoadInterestitialAd () {
		// Load an (image) interstitial
		AppLovin.PreloadInterstitial (null);
	}
	public bool ShowInterestitialAd () {
		// Returns false without starting a load; reloading only happens from the event handler.
		if (AppLovin.HasPreloadedInterstitial (null)) {
			AppLovin.ShowInterstitial ();
			return true;
		}
		Debug.Log ("Not Loaded Yet");
		return false;
	}
	public void LoadRewardedVideo () {
		AppLovin.LoadRewardedInterstitial (null);
	}
	public bool ShowRewardedVideo () {
		if (AppLovin.IsIncentInterstitialReady (null)) {
			AppLovin.ShowRewardedInterstitial ();
			return true;
		}
		Debug.Log ("Not Loaded Yet");
		return false;
	}
	
	void Update () {
		
	}
	void onAppLovinEventReceived(string ev) {
		
		if(ev.Contains("REWARDAPPROVEDINFO")) {
			Debug.Log ("Coins Increased");
		}
		else if(ev.Contains("LOADEDREWARDED")) {
			// A rewarded video was successfully loaded.
		}
		else if(ev.Contains("LOADREWARDEDFAILED") || ev.Contains("HIDDENREWARDED")) 
		{
			Debug.Log ("Applovin Failed Loading Again");
			// Reloads after a failed load or after the ad closes so another is ready; repeated
			// failures retry at once with no limit.
			LoadRewardedVideo ();
		}
		else if(ev.Contains("LOADINTERFAILED") || ev.Contains("HIDDENINTER")) {
			Debug.Log ("Applovin Failed Loading Again");
			LoadInterestitialAd(); 
		}
	}
}

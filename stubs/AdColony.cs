// Stand-in for the AdColony SDK: no network; a video plays at once and reports to the delegates that the game sets.
using UnityEngine;

public static class AdColony {
	public delegate void VideoFinishedDelegate (bool ad_was_shown);
	public delegate void V4VCResultDelegate (bool success, string name, int amount);
	public static VideoFinishedDelegate OnVideoFinished;
	static V4VCResultDelegate onV4VCResult;
	public static V4VCResultDelegate OnV4VCResult {
		get { return onV4VCResult; }
		set { onV4VCResult = value; Debug.Log ("AdColony: reward listener set"); }
	}

	public static bool IsV4VCAvailable (string zone) {
		return !string.IsNullOrEmpty (zone) && OnV4VCResult != null;
	}
	public static void ShowV4VC (bool postPopup, string zone) {
		ShowVideoAd (zone);
		OnV4VCResult (true, "Coins", 25);
	}
	public static void OfferV4VC (bool postPopup, string zone) {
		ShowV4VC (postPopup, zone);
	}
	public static void ShowVideoAd (string zone) {
		Debug.Log ("AdColony video played: " + zone);
		OnVideoFinished?.Invoke (true);
	}
}

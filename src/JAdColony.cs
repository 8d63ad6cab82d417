using UnityEngine;

public class JAdColony : MonoBehaviour {
	int currency;
	private void Start(){
	}
	public void Initialize(){
		AdColony.OnV4VCResult = OnV4VCResult;
		AdColony.OnVideoFinished = OnVideoFinished;
	}
	public void PlayAVideo(string zoneID)
	{
		AdColony.ShowVideoAd (zoneID);
	}
	
	void OnVideoFinished(bool ad_was_shown)
	{
	}
	
	//------------------- PLAY V4VC AD -------------------
	
	// Pass the zone ID to show a video built with that zone selected on the AdColony Control Panel
	public void PlayV4VCAd(string zoneID, bool prePopup, bool postPopup)
	{
		if (AdColony.IsV4VCAvailable (zoneID)) 
		{
			Debug.Log ("Play AdColony V4VC Ad");
			// prePopup chooses OfferV4VC over ShowV4VC; postPopup is passed through to both.
			if(prePopup)
				AdColony.OfferV4VC(postPopup, zoneID);
			else
				AdColony.ShowV4VC(postPopup, zoneID);

			
		}
		else
			Debug.Log ("V4VC Ad Not Available");
		
	}
	
	// Called when a V4VC video finishes playing. If the transaction succeed, the currency will be awarded to the user
	
	void OnV4VCResult(bool success, string name, int amount)
	{	
		// Successful transaction
		if (success)
		{
			Debug.Log ("V4VC SUCCESS: name = " + name + ", amount = " + amount); 
			currency += amount;
			// TotalScore always rises by 200, whatever amount the network reports; amount only
			// adds to currency.
			PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 200);
			if(FindObjectOfType<JNotificationNative>()){
				FindObjectOfType<JNotificationNative>().ToastMsg("You Successfully Get  200 Xp");
			}
			// The vehicle unlock happens only if a VehicleSelection exists in the loaded scene
			// when this callback arrives.
			if(FindObjectOfType<VehicleSelection>()){
				FindObjectOfType<VehicleSelection>().UnlockVehicle();
			}
		}
		else
			Debug.LogWarning("V4VC FAILED!");
	}
	void Update(){

	}
	public void LoadAd(){
		Initialize ();
	}

	public void HideAd(){
		if(FindObjectOfType<JAdController>()){
			FindObjectOfType<JAdController>().HideBanner ();
		}
	}
	public void ShowAd(){
		if(JUnityAds.instance){
			JUnityAds.instance.ShowAds ();
		}
	}
	public void ShowAdV(){
		if(JUnityAds.instance){
			JUnityAds.instance.ShowAds ();
		}
	}
}

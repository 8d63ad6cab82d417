/*
 * Downloads an XML ad configuration at start and maps each game placement (menu, level select,
 * level complete, fail, pass, win) to a handler name. Load and show requests are then sent by that
 * name through SendMessage to handler methods on this GameObject. The SDK wrappers are fetched
 * with GetComponent, so they must sit on the same GameObject. A coroutine spaces out SDK setup
 * once the configuration is known. The ChartBoost, interstitial and AdColony show paths share one
 * timestamp, previousTime, and each of them resets it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class JAdController : MonoBehaviour {

	JGoogleDll jgoogleDll;
	JGoogleAnalytics jGoogleAnalytics;
	ChartboostExample jChartBoost;
	JAdColony jAdColony;
	JGplusCaller jGplusCaller;
	JNotificationNative jNotificationNative;
	/// <summary>
	/// Minimum seconds between interstitial shows, overwritten by the config's adtime attribute;
	/// timeToLoadAdc below plays the same role for the adc handler and comes from adctime.
	/// </summary>
	int timeToLoad = 40;
	int timeToLoadAdc = 5;
	XmlNode adsNode;
	/// <summary>
	/// Raw attribute strings in a fixed order: the six placements, then the adc flag, adtime and
	/// adctime.
	/// </summary>
	string[] nodeVal = new string[9];
	string menu;
	string levelsel;
	string levelcom;
	string levelfail;
	string levelpas;
	string gamewin;
	string shouldShowAdcolony;
	float timeLeft, previousTime;
	IEnumerator Start () {
		jGoogleAnalytics = GetComponent<JGoogleAnalytics>();
		jgoogleDll = GetComponent<JGoogleDll> ();
		jChartBoost = GetComponent<ChartboostExample> ();
		jAdColony = GetComponent<JAdColony> ();
		jGplusCaller = GetComponent<JGplusCaller> ();
		jNotificationNative = GetComponent<JNotificationNative> ();
		// Keeps this object and its ad components alive across scene loads, so placement routing
		// persists.
		DontDestroyOnLoad (gameObject);
		WWW www = new WWW ("http://ads-config.example/mobilegames/datagames/hillclimbfurious.xml");
		yield return www;
		if (www.error == null) {
			// The throttle clock starts when the configuration arrives; if the download fails it
			// keeps its default of zero.
			previousTime = Time.time;
			XmlDocument xmlDoc = new XmlDocument ();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml (www.text);
			// Only the first GameName/ads node is read, and every attribute below is expected on
			// it.
			adsNode = xmlDoc.SelectNodes ("GameName/ads") [0];
			nodeVal [0] = adsNode.Attributes.GetNamedItem ("menu").Value;
			nodeVal [1] = adsNode.Attributes.GetNamedItem ("levelsel").Value;
			nodeVal [2] = adsNode.Attributes.GetNamedItem ("levelcom").Value;
			nodeVal [3] = adsNode.Attributes.GetNamedItem ("levelfail").Value;
			nodeVal [4] = adsNode.Attributes.GetNamedItem ("levelpas").Value;
			nodeVal [5] = adsNode.Attributes.GetNamedItem ("gamewin").Value;
			nodeVal [6] = adsNode.Attributes.GetNamedItem ("adc").Value;
			nodeVal [7] = adsNode.Attributes.GetNamedItem ("adtime").Value;
			nodeVal [8] = adsNode.Attributes.GetNamedItem ("adctime").Value;
			timeToLoad = int.Parse(nodeVal [7]);
			timeToLoadAdc = int.Parse(nodeVal [8]);
			SetAdsSequenceVal (nodeVal[0], nodeVal[1], nodeVal[2], nodeVal[3], nodeVal[4], nodeVal[5], nodeVal[6]);
		} else {
			// Without a configuration, menu uses ChartBoost, every other placement uses the
			// interstitial handler, and AdColony stays off.
			SetAdsSequenceVal ("c", "ad", "ad", "ad", "ad", "ad", "false");
		}

	}
	void SetAdsSequenceVal(string m, string ls, string lc, string lf, string lp, string gw, string adc){
		menu = AdHandlerName (m, "c"); levelsel = AdHandlerName (ls, "ad"); levelcom = AdHandlerName (lc, "ad"); 
		levelfail = AdHandlerName (lf, "ad"); levelpas = AdHandlerName (lp, "ad"); 
		gamewin = AdHandlerName (gw, "ad");
		shouldShowAdcolony = adc;
		StartCoroutine (CreatesAds ());
	}

	/// <summary>
	/// The result becomes a SendMessage target, so values are limited to names of handler methods
	/// in this class. "0" maps to the empty menu0 handler, and anything else gets the fallback,
	/// e.g. "xyz" for menu gives "c".
	/// </summary>
	private static string AdHandlerName(string value, string fallback){
		switch (value) {
		case "c": case "ad": case "adc": case "menu0": return value;
		case "0": return "menu0";
		default: return fallback;
		}
	}

	/// <summary>
	/// Each step waits after the one before, about 17 seconds in total. The adc flag must be
	/// exactly the string "true".
	/// </summary>
	IEnumerator CreatesAds(){
		yield return new WaitForSeconds (0);
		if (menu == "c") {
			LoadChartBoost ();
		} 
		
		yield return new WaitForSeconds (1);
		if (shouldShowAdcolony == "true") {
			LoadAdColony ();
		}
		
		yield return new WaitForSeconds (2);
		CreateFullAdmob ();
		CreateBanner ();
		yield return new WaitForSeconds (2);
		LoadAd ("menu"); LoadAd ("levelcom");
		yield return new WaitForSeconds (2);
		jGplusCaller.CreateGPlusButton (13, 425);
		yield return new WaitForSeconds (10);
		jNotificationNative.SetLocalNotification ();


	}


	void menu0(){

	}
	void Showmenu0(){

	}
	/// <summary>
	/// SendMessage calls the method of that name on this GameObject's components; e.g. levelfail
	/// set to "ad" runs ad(), which loads the interstitial. Unknown placements do nothing, and the
	/// fields stay null until SetAdsSequenceVal has run.
	/// </summary>
	public void LoadAd(string at){
		switch (at) {
		case  "menu" : Debug.Log(menu + "  adfadfadf");SendMessage (menu); break; 
		case  "levelsel" : SendMessage (levelsel); break;
		case  "levelcom" : SendMessage (levelcom); break;
		case  "levelfail" : SendMessage (levelfail); break; 
		case  "levelpas" : SendMessage (levelpas); break; 
		case  "gamewin" : SendMessage (gamewin); break; 
		case "Null" :SendMessage("ad");break;
		}
	}
	/// <summary>
	/// Same routing with a "Show" prefix, so "ad" runs Showad().
	/// </summary>
	public void ShowAd(string at){
		switch (at) {
		case  "menu" : Debug.Log("At Menu "+menu);SendMessage ("Show" + menu); break; 
		case  "levelsel" : SendMessage ("Show" + levelsel); break;
		case  "levelcom" : SendMessage ("Show" + levelcom); break;
		case  "levelfail" : SendMessage ("Show" + levelfail); break; 
		case  "levelpas" : SendMessage ("Show" + levelpas); break; 
		case  "gamewin" : SendMessage ("Show" + gamewin); break; 
		}
	}

	public void AddPushWoosh(){
		// Adds the push component once, from level 3 on; the OnTimeAdd flag in PlayerPrefs stops
		// it being added again in later sessions.
		if (PlayerPrefs.GetInt ("Level") >= 3 && PlayerPrefs.GetInt ("OnTimeAdd") <= 0) {
			transform.gameObject.AddComponent<PushNotificationsAndroid> ();
			PlayerPrefs.SetInt ("OnTimeAdd", 1);
		}
	}

	void c(){
		LoadChartBoost ();
	}
	void ad(){
		LoadAdmob ();
	}
	void adc(){
		if (shouldShowAdcolony == "true") {
			LoadAdColony ();
		}
	}
	void Showc(){
		ShowChartBoost ();
	}
	void Showad(){
		// Worked example: with timeToLoad 40, previousTime 100 and the time now 130, 10 seconds
		// are left and no ad shows; at 141 the result is -1, so the ad shows and the clock
		// restarts.
		timeLeft = timeToLoad - (Time.time - previousTime);
		if (timeLeft <= 0) {
			ShowAdmob ();
			previousTime = Time.time;
		}
	}
	void Showadc(){
		if (shouldShowAdcolony == "true") {
			timeLeft = timeToLoadAdc - (Time.time - previousTime);
			if (timeLeft <= 0) {
				ShowAdColony ();
				previousTime = Time.time;
			}
		}
	}
	/// ADMOB FUNCTION
	void CreateFullAdmob(){
		jgoogleDll.StartInterstitialAd ();
	}
	void LoadAdmob(){
		jgoogleDll.LoadInterstitialAd ();
	}
	void ShowAdmob(){
		if(JApplovin.instance){
			JApplovin.instance.ShowInterestitialAd ();
		}
	}
	///CHART BOOST
	void LoadChartBoost(){
		Debug.Log ("Chart B load");
		jChartBoost.CacheChartBoost ();
	}
	void ShowChartBoost(){
		Debug.Log ("Show  C ");
		// Resetting the clock here also delays the next interstitial or adc show by a full
		// interval.
		previousTime = Time.time;
		jChartBoost.ShowChartBoost ();
	}
	//ADCOLONY
	void LoadAdColony(){
		jAdColony.LoadAd();
	}

	void ShowAdColony(){
		if(JUnityAds.instance){
			JUnityAds.instance.ShowAds ();
		}
	}
	/// BANNER
	public void CreateBanner(){
		jgoogleDll.CreateBannerUpperCneter ();
	}
	public void HideBanner(){
		jgoogleDll.B1Hide ();
	}
	public void ShowBanner(){
		jgoogleDll.B1Show ();
	}
}

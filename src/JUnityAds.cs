/*
 * Sets the static instance in Start, so it stays null until then.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class JUnityAds : MonoBehaviour {
	public static JUnityAds instance;
	void Start () {
		instance = this;
	}
	public void ShowAds () {
		Advertisement.Show ();
	}
}

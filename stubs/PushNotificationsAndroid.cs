// Stand-in for Pushwoosh's Android component: registering for push notifications goes to the log.
using UnityEngine;

public class PushNotificationsAndroid : MonoBehaviour {
	void Start () {
		Debug.Log ("Pushwoosh: registered for push notifications");
	}
}

// Stand-in for the device's native plug-in: the toast, the local notification and the Google+ button go to the log.
using UnityEngine;

public static class NativeDevice {
	public static void Toast (string message) { Debug.Log ("Toast: " + message); }
	public static void ScheduleNotification (string message, int seconds) { Debug.Log ("Notification in " + seconds + " s: " + message); }
	public static void CreateGPlusButton (int x, int y) { Debug.Log ("Google+ button at " + x + ", " + y); }
}

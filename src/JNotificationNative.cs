/*
 * Forwards toast text to NativeDevice and schedules a notification with a fixed message and delay.
 */
using UnityEngine;

public class JNotificationNative : MonoBehaviour {
	public void ToastMsg (string msg) {
		NativeDevice.Toast (msg);
	}
	public void SetLocalNotification () {
		NativeDevice.ScheduleNotification ("Your vehicles are waiting, come back and race!", 86400);
	}
}

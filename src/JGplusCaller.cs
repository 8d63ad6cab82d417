/*
 * Forwards x and y to NativeDevice to create a Google+ button.
 */
using UnityEngine;

public class JGplusCaller : MonoBehaviour {
	public void CreateGPlusButton (int x, int y) {
		NativeDevice.CreateGPlusButton (x, y);
	}
}

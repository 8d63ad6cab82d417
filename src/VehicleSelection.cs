/*
 * Stores 1 under "Vehicle" plus the number, for example Vehicle2 for vehicle 2.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour {
	public int vehicle;
	public void UnlockVehicle () {
		PlayerPrefs.SetInt ("Vehicle" + vehicle, 1);
	}
}

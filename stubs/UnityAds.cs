// Stand-in for the Unity Ads SDK: a shown video goes to the log.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show () { Debug.Log ("Unity Ads video shown"); }
	}
}

// Stand-in for the Unity Ads service (UnityEngine.Advertisements), written for building the scripts
// in src/ outside Unity: there is no ad service behind it. It is ready once initialized, and says
// through Debug.Log when it was initialized and when an ad was shown.
namespace UnityEngine.Advertisements {

	public static class Advertisement {

		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId) {
			isInitialized = true;
			Debug.Log ("Advertisement - Initialize() Fired. Game id: " + gameId);
		}

		public static bool IsReady () {
			return isInitialized;
		}

		/// <summary>
		/// Only logs; Unity Ads would display an ad.
		/// </summary>
		public static void Show () {
			Debug.Log ("Advertisement - Show() Fired.");
		}
	}
}

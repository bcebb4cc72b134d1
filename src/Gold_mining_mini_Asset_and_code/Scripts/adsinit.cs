using UnityEngine;
using UnityEngine.Advertisements;

public class adsinit : MonoBehaviour {

	public static int counter = 0;
	// Use this for initialization
	void Start () {
		# region unityads
		if (Advertisement.isInitialized) {
		} else {
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");	
			}
		
		#endregion

	}
	
	//Showing an ad
	public static void adstampil() {
		counter++;
		
		// Only every fourth call tries to show an ad. If none is ready, that turn is lost and
		// counting starts again.
		if (counter >3) {
			counter = 0;
			
			// Check if ads are ready to be shown
			if (Advertisement.IsReady()) {
				Advertisement.Show();
			}
		}
	}
	
	

	// Update is called once per frame
	void Update () {
	}
}

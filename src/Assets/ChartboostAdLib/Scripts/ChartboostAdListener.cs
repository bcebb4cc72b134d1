/*
 * Logs Chartboost ad events for three ad kinds: more-apps, interstitial and rewarded video. Awake
 * first hands a static flag and this game object to ChartboostAdAgent.RetainGameObject, then calls
 * ChartboostAd.Instance() to get ChartboostAd running. OnEnable attaches each handler to a static
 * ChartboostAdAgent event and OnDisable detaches the same set, so the handlers run only while the
 * component is enabled. Each handler writes one Debug.Log line with the event name and location,
 * plus the error or reward where the event passes one, and only when debug is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChartboostAdListener : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance of this component; it is passed by
	/// reference so RetainGameObject can read it and may update it for all listeners.
	/// </summary>
	private static bool _instanceFound = false;
	/// <summary>
	/// When false, every handler returns without logging, but the subscriptions made in OnEnable
	/// stay in place.
	/// </summary>
	public bool debug = true;

	//MonoBehavior Methods

	private void Awake(){
		// Runs before ChartboostAd.Instance() below, so the flag check comes first on every Awake
		// of this component.
		ChartboostAdAgent.RetainGameObject (ref _instanceFound, gameObject);
		//Create an instance of ChartboostAd in order to Start it running
		ChartboostAd.Instance ();
	}

	/// <summary>
	/// Pairs with OnDisable: disabling and re-enabling the component removes and then re-adds each
	/// handler once, instead of stacking duplicate subscriptions.
	/// </summary>
	private void OnEnable() {
		//Add the listeners we want before tasks are being executed
		ChartboostAdAgent.OnReceiveAdMoreApps += OnReceiveAdMoreApps;
		ChartboostAdAgent.OnFailedToReceiveAdMoreApps += OnFailedToReceiveAdMoreApps;
		ChartboostAdAgent.OnPresentScreenMoreApps += OnPresentScreenMoreApps;
		ChartboostAdAgent.OnDismissScreenMoreApps += OnDismissScreenMoreApps;

		ChartboostAdAgent.OnReceiveAdInterstitial += OnReceiveAdInterstitial;
		ChartboostAdAgent.OnFailedToReceiveAdInterstitial += OnFailedToReceiveAdInterstitial;
		ChartboostAdAgent.OnPresentScreenInterstitial += OnPresentScreenInterstitial;
		ChartboostAdAgent.OnDismissScreenInterstitial += OnDismissScreenInterstitial;

		ChartboostAdAgent.OnAdMoreAppsClicked += OnAdMoreAppsClicked;
		ChartboostAdAgent.OnAdInterstitialClicked += OnAdInterstitialClicked;

		ChartboostAdAgent.OnReceiveAdRewardedVideo += OnReceiveAdRewardedVideo;
		ChartboostAdAgent.OnFailedToReceiveAdRewardedVideo += OnFailedToReceiveAdRewardedVideo;
		ChartboostAdAgent.OnPresentScreenRewardedVideo += OnPresentScreenRewardedVideo;
		ChartboostAdAgent.OnDismissScreenRewardedVideo += OnDismissScreenRewardedVideo;
		ChartboostAdAgent.OnAdRewardedVideoCompleted += OnAdRewardedVideoCompleted;
		ChartboostAdAgent.OnAdRewardedVideoClicked += OnAdRewardedVideoClicked;
	}

	/// <summary>
	/// Must remove exactly the handlers added in OnEnable; a handler left attached would keep the
	/// static event holding a reference to this component after it is disabled or destroyed.
	/// </summary>
	void OnDisable() {
		//Remove the listeners
		ChartboostAdAgent.OnReceiveAdMoreApps -= OnReceiveAdMoreApps;
		ChartboostAdAgent.OnFailedToReceiveAdMoreApps -= OnFailedToReceiveAdMoreApps;
		ChartboostAdAgent.OnPresentScreenMoreApps -= OnPresentScreenMoreApps;
		ChartboostAdAgent.OnDismissScreenMoreApps -= OnDismissScreenMoreApps;

		ChartboostAdAgent.OnReceiveAdInterstitial -= OnReceiveAdInterstitial;
		ChartboostAdAgent.OnFailedToReceiveAdInterstitial -= OnFailedToReceiveAdInterstitial;
		ChartboostAdAgent.OnPresentScreenInterstitial -= OnPresentScreenInterstitial;
		ChartboostAdAgent.OnDismissScreenInterstitial -= OnDismissScreenInterstitial;

		ChartboostAdAgent.OnAdMoreAppsClicked -= OnAdMoreAppsClicked;
		ChartboostAdAgent.OnAdInterstitialClicked -= OnAdInterstitialClicked;

		ChartboostAdAgent.OnReceiveAdRewardedVideo -= OnReceiveAdRewardedVideo;
		ChartboostAdAgent.OnFailedToReceiveAdRewardedVideo -= OnFailedToReceiveAdRewardedVideo;
		ChartboostAdAgent.OnPresentScreenRewardedVideo -= OnPresentScreenRewardedVideo;
		ChartboostAdAgent.OnDismissScreenRewardedVideo -= OnDismissScreenRewardedVideo;
		ChartboostAdAgent.OnAdRewardedVideoCompleted -= OnAdRewardedVideoCompleted;
		ChartboostAdAgent.OnAdRewardedVideoClicked -= OnAdRewardedVideoClicked;
	}

	//Private class callback methods.
	void OnReceiveAdMoreApps(string location){
		if (debug) {
			// GetType() returns the runtime type, so a subclass of this listener would put its own
			// name at the start of each message.
			Debug.Log (GetType ().ToString () + " - OnReceiveAdMoreApps() Fired. Location: " + location);
		}
	}

	/// <summary>
	/// err is concatenated as it is; a null error string shows up as empty text in the log line.
	/// </summary>
	void OnFailedToReceiveAdMoreApps(string location, string err){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnFailedToReceiveAdMoreApps() Fired. Location: " + location + ", Error: " + err);
		}
	}

	void OnPresentScreenMoreApps(string location){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnPresentScreenMoreApps() Fired. Location: " + location);
		}
	}

	void OnDismissScreenMoreApps(string location){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnDismissScreenMoreApps() Fired. Location: " + location);
		}
	}

	void OnReceiveAdInterstitial(string location){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnReceiveAdInterstitial() Fired. Location: " + location);
		}
	}

	void OnFailedToReceiveAdInterstitial(string location, string err){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnFailedToReceiveAdInterstitial() Fired. Location: " + location + ", Error: " + err);
		}
	}

	void OnPresentScreenInterstitial(string location){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnPresentScreenInterstitial() Fired. Location: " + location);
		}
	}

	void OnDismissScreenInterstitial(string location){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnDismissScreenInterstitial() Fired. Location: " + location);
		}
	}

	void OnAdMoreAppsClicked(string location){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnAdMoreAppsClicked() Fired. Location: " + location);
		}
	}

	void OnAdInterstitialClicked(string location){
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnAdInterstitialClicked() Fired. Location: " + location);
		}
	}

	void OnReceiveAdRewardedVideo(string location) {
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnReceiveAdRewardedVideo() Fired. Location: " + location);
		}
	}

	void OnFailedToReceiveAdRewardedVideo(string location, string err) {
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnFailedToReceiveAdRewardedVideo() Fired. Location: " + location + ", Error: " + err);
		}
	}

	void OnPresentScreenRewardedVideo(string location) {
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnPresentScreenRewardedVideo() Fired. Location: " + location);
		}
	}

	void OnDismissScreenRewardedVideo(string location) {
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnDismissScreenRewardedVideo() Fired. Location: " + location);
		}
	}	
	
	/// <summary>
	/// reward is the integer passed by the event, appended after the location; for location "Home"
	/// and reward 10 the message ends "Location: Home, reward: 10".
	/// </summary>
	void OnAdRewardedVideoCompleted(string location, int reward) {
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnAdRewardedVideoCompleted() Fired. Location: " + location + ", reward: " + reward);
		}
	}	
	
	/// <summary>
	/// Clicks on rewarded videos are logged separately from OnAdRewardedVideoCompleted, and neither
	/// handler grants the reward itself.
	/// </summary>
	void OnAdRewardedVideoClicked(string location) {
		if (debug) {
			Debug.Log (GetType ().ToString () + " - OnAdRewardedVideoClicked() Fired. Location: " + location);
		}
	}

}

// Stand-in for the Chartboost ad plugin (ChartboostAdAgent, ChartboostAd), written for building the
// scripts in src/ outside Unity: there is no ad network behind it. The callbacks are public, so that
// whoever plays the network's part (the tests, the example) raises them from outside.
using System;
using UnityEngine;

public static class ChartboostAdAgent {

	public static Action<string> OnReceiveAdMoreApps;
	public static Action<string, string> OnFailedToReceiveAdMoreApps;
	public static Action<string> OnPresentScreenMoreApps;
	public static Action<string> OnDismissScreenMoreApps;

	public static Action<string> OnReceiveAdInterstitial;
	public static Action<string, string> OnFailedToReceiveAdInterstitial;
	public static Action<string> OnPresentScreenInterstitial;
	public static Action<string> OnDismissScreenInterstitial;

	public static Action<string> OnAdMoreAppsClicked;
	public static Action<string> OnAdInterstitialClicked;

	public static Action<string> OnReceiveAdRewardedVideo;
	public static Action<string, string> OnFailedToReceiveAdRewardedVideo;
	public static Action<string> OnPresentScreenRewardedVideo;
	public static Action<string> OnDismissScreenRewardedVideo;
	public static Action<string, int> OnAdRewardedVideoCompleted;
	public static Action<string> OnAdRewardedVideoClicked;

	//Keeps the first game object that asks; there are no scenes here to keep it across
	public static void RetainGameObject (ref bool instanceFound, GameObject gameObject) {
		instanceFound = true;
	}
}

public class ChartboostAd {

	private static ChartboostAd instance;

	public static ChartboostAd Instance () {
		if (instance == null) {
			instance = new ChartboostAd ();
		}
		return instance;
	}
}

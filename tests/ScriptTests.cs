/*
 * Drives the scripts as Unity and the ad network would and compares what Debug.Log writes to
 * standard output with what is expected. Capture collects that text around an action, and RaiseAll
 * fires each Chartboost callback while building the listener's expected lines in the same order.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

//The scripts and the stand-ins keep static state, and Debug.Log writes to standard output
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class ScriptTests {

	/// <summary>
	/// Restores the previous writer in finally, so a failing action still leaves Console.Out as it
	/// was.
	/// </summary>
	private static string Capture (Action action) {
		TextWriter output = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			action ();
		} finally {
			Console.SetOut (output);
		}
		return log.ToString ();
	}

	//Raises every Chartboost callback as the ad network would; returns what the listener should log
	private static string RaiseAll () {
		StringWriter expected = new StringWriter ();
		foreach (FieldInfo callback in typeof (ChartboostAdAgent).GetFields ()) {
			Type[] types = callback.FieldType.GetGenericArguments ();
			// A one-argument callback gets only the location; an int second argument gets 10 and a
			// string one gets "No ad".
			object[] args = types.Length == 1 ? new object[] { "Default" } : types[1] == typeof (int) ? new object[] { "Default", 10 } : new object[] { "Default", "No ad" };
			((Delegate) callback.GetValue (null))?.DynamicInvoke (args);
			string extra = types.Length == 1 ? "" : types[1] == typeof (int) ? ", reward: 10" : ", Error: No ad";
			expected.WriteLine ("ChartboostAdListener - " + callback.Name + "() Fired. Location: Default" + extra);
		}
		return expected.ToString ();
	}

	[Fact]
	public void ChartboostAdListenerLogsEachCallbackWhileEnabledAndDebugOn () {
		GameObject gameObject = new GameObject ();
		ChartboostAdListener listener = gameObject.AddComponent<ChartboostAdListener> ();
		string expected = null;
		Assert.Equal (16, typeof (ChartboostAdAgent).GetFields ().Length);
		// Arguments run left to right, so expected is set inside Capture before it is read.
		Assert.Equal (Capture (() => expected = RaiseAll ()), expected);

		listener.debug = false;
		Assert.Equal ("", Capture (() => RaiseAll ()));

		listener.debug = true;
		gameObject.SendMessage ("OnDisable");
		Assert.Equal ("", Capture (() => RaiseAll ()));
	}

	[Fact]
	public void AdsinitInitializesOnceAndShowsAnAdEveryFourthCallWhenReady () {
		// The counter is static and keeps its value from earlier runs.
		adsinit.counter = 0;
		GameObject gameObject = new GameObject ();
		string log = Capture (() => {
			for (int i = 0; i < 4; i++) {
				adsinit.adstampil ();
			}
		});
		Assert.Equal ("", log);

		gameObject.AddComponent<adsinit> ();
		log = Capture (() => {
			gameObject.SendMessage ("Start");
			gameObject.SendMessage ("Start");
		});
		Assert.Equal ("Advertisement - Initialize() Fired. Game id: YOUR_UNITY_ADS_GAME_ID" + Environment.NewLine, log);

		for (int i = 0; i < 3; i++) {
			Assert.Equal ("", Capture (adsinit.adstampil));
		}
		// Only the fourth call shows an ad; the fifth is silent again.
		Assert.Equal ("Advertisement - Show() Fired." + Environment.NewLine, Capture (adsinit.adstampil));
		Assert.Equal ("", Capture (adsinit.adstampil));
	}
}

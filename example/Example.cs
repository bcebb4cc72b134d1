// Plays Unity's part (a game object holding the scripts, sent their messages) and the ad network's
// (the Chartboost callbacks), one action a line from standard input. See README.md.
using System;
using System.Reflection;
using UnityEngine;

GameObject gameObject = new GameObject ();
gameObject.AddComponent<ChartboostAdListener> ();
gameObject.AddComponent<adsinit> ();
// Unity calls Start after Awake and OnEnable of every component, so it is sent once both are
// added.
gameObject.SendMessage ("Start");

string line;
while ((line = Console.ReadLine ()) != null) {
	string[] words = line.Trim ().Split (' ', 2);
	FieldInfo callback = typeof (ChartboostAdAgent).GetField (words[0]);
	if (callback != null) {
		//The callback's arguments, the last one taking the rest of the line
		Type[] types = callback.FieldType.GetGenericArguments ();
		string[] parts = (words.Length > 1 ? words[1] : "").Split (' ', types.Length);
		object[] values = new object[types.Length];
		for (int i = 0; i < types.Length; i++) {
			// Each argument word must convert to its type, such as an int reward.
			values[i] = Convert.ChangeType (parts[i], types[i]);
		}
		((Delegate) callback.GetValue (null))?.DynamicInvoke (values);
	} else if (words[0] == "adstampil") {
		adsinit.adstampil ();
	} else if (words[0] != "") {
		gameObject.SendMessage (words[0]);
	}
}

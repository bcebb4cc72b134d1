// Stand-in for the Unity engine, written for building the scripts in src/ outside Unity: only the
// members they use, and Unity's part of sending a component its messages (Awake and OnEnable when
// it is added to a game object, any other message sent by name). It is not Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {

		public GameObject gameObject { get; internal set; }
	}

	public class GameObject {

		private readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			Send (component, "Awake");
			Send (component, "OnEnable");
			return component;
		}

		public void SendMessage (string methodName) {
			foreach (MonoBehaviour component in components.ToArray ()) {
				Send (component, methodName);
			}
		}

		//Calls the component's method of that name, private or not, as Unity does
		private static void Send (MonoBehaviour component, string methodName) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			// A missing method is skipped silently, whereas Unity's SendMessage by default logs an
			// error.
			if (method != null) {
				method.Invoke (component, null);
			}
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI {
}

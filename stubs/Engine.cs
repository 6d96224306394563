// Stand-in for the Unity engine's own part, which these machines lack: the live objects, the
// messages it sends the scripts, and what a player would see or hear, printed and kept.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static readonly List<string> Lines = new List<string> ();
		public static string LevelToLoad;
		public static bool QuitCalled;

		public static void Print (string line) {
			Console.WriteLine (line);
			Lines.Add (line);
		}

		// Calls the message, private or not, on every script of every live object. A script that
		// throws is printed, and the others go on, as in the engine.
		public static void Send (string message) {
			foreach (GameObject o in Objects.ToArray ()) {
				foreach (Component c in o.components.ToArray ()) {
					MethodInfo m = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (!(c is MonoBehaviour) || m == null)
						continue;
					try {
						m.Invoke (c, null);
					} catch (TargetInvocationException e) {
						Print (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + c.GetType ().Name + "." + message + ")");
					}
				}
			}
		}

		// Ends the scene: every script gets OnDisable, then no object is live.
		public static void Clear () {
			Send ("OnDisable");
			Objects.Clear ();
		}
	}
}

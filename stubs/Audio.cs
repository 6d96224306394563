// Stand-in for the Unity engine's sound and application calls (UnityEngine): what a player
// would hear, a level loaded and quitting are each printed as one line.
namespace UnityEngine {
	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			PlayClipAtPoint (clip, transform.position);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Engine.Print ("Sound " + clip.name + " at " + position);
		}
	}

	public static class Application {
		// Kept for the host, which changes the scene after the frame.
		public static void LoadLevel (string name) {
			Engine.LevelToLoad = name;
			Engine.Print ("LoadLevel " + name);
		}

		public static void Quit () {
			Engine.QuitCalled = true;
			Engine.Print ("Quit");
		}
	}
}

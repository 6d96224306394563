// Stand-in for the Unity engine's input, time and random numbers (UnityEngine). The host sets
// the touches before each frame.
namespace UnityEngine {
	public enum TouchPhase {
		Began,
		Moved,
		Ended
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches { get; set; } = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}
	}

	public static class Time {
		// Each FixedUpdate is one fixed step of 0.02 s.
		public static float deltaTime {
			get { return 0.02f; }
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random ();

		// Includes both ends.
		public static float Range (float min, float max) {
			return min + (float)(generator.Next () / (double)(int.MaxValue - 1)) * (max - min);
		}

		// Excludes max.
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}
}

// Stand-in for the Unity engine's camera and 2D physics (UnityEngine), with only what the
// scripts call.
using System;

namespace UnityEngine {
	public class Camera : Component {
		// An orthographic camera of size 6 on a 1280x720 screen: 60 pixels a world unit, the
		// screen's centre at the camera's position.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unit = 2 * 6f / 720;
			Vector3 centre = transform.position;
			return new Vector3 (centre.x + (position.x - 640) * unit, centre.y + (position.y - 360) * unit, centre.z + position.z);
		}
	}

	public class Collider2D : Component {
		// A box around the object's position, in world units.
		public Vector2 size = new Vector2 (1, 1);
	}

	public struct RaycastHit2D {
		public Collider2D collider { get; internal set; }

		public Transform transform {
			get { return collider != null ? collider.transform : null; }
		}
	}

	public static class Physics2D {
		// The scripts cast with a zero 2D direction, so this answers which collider lies under the
		// origin; direction is not used.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			foreach (GameObject o in Engine.Objects) {
				Collider2D box = o.GetComponent<Collider2D> ();
				if (box != null && Math.Abs (origin.x - o.transform.position.x) <= box.size.x / 2
					&& Math.Abs (origin.y - o.transform.position.y) <= box.size.y / 2)
					return new RaycastHit2D { collider = box };
			}
			return new RaycastHit2D ();
		}
	}
}

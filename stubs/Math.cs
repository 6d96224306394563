// Stand-in for the Unity engine's vector math (UnityEngine), with only what the scripts call.
using System;
using System.Globalization;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		// Returns the target itself once it is within one step.
		public static Vector2 MoveTowards (Vector2 current, Vector2 target, float maxDistanceDelta) {
			float dx = target.x - current.x;
			float dy = target.y - current.y;
			float distance = (float)Math.Sqrt (dx * dx + dy * dy);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return new Vector2 (current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y) : this (x, y, 0) {
		}

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			float half = angle / Mathf.Rad2Deg / 2;
			float s = (float)Math.Sin (half) / (float)Math.Sqrt (axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (half));
		}

		// Turns the fraction t, clamped to 0..1, of the way from a to b along the shorter arc.
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			float angle = (float)Math.Acos (Math.Min (dot, 1));
			float sin = (float)Math.Sin (angle);
			float wa = sin < 1e-6f ? 1 - t : (float)Math.Sin ((1 - t) * angle) / sin;
			float wb = sin < 1e-6f ? t : (float)Math.Sin (t * angle) / sin;
			return new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			// v + 2w(q x v) + 2q x (q x v), with q taken as its vector part.
			float cx = q.y * v.z - q.z * v.y;
			float cy = q.z * v.x - q.x * v.z;
			float cz = q.x * v.y - q.y * v.x;
			return new Vector3 (v.x + 2 * (q.w * cx + q.y * cz - q.z * cy),
				v.y + 2 * (q.w * cy + q.z * cx - q.x * cz),
				v.z + 2 * (q.w * cz + q.x * cy - q.y * cx));
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", x, y, z, w);
		}
	}

	public static class Mathf {
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Atan2 (float y, float x) {
			return (float)Math.Atan2 (y, x);
		}
	}
}

// Stand-in for Unity's Quaternion: a rotation, with what Slerp and Transform.LookAt need.
using System;

namespace UnityEngine {

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2f;
			return v + t * q.w + Cross (u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		// Turns +z toward the direction: a turn about y (yaw), after a tilt about x (pitch, positive is down).
		public static Quaternion LookRotation (Vector3 forward) {
			// Unity's LookRotation also takes an up vector; this one always builds a yaw, then a
			// pitch, about world up, with no roll.
			if (forward.magnitude == 0)
				return identity;
			double yaw = Math.Atan2 (forward.x, forward.z) / 2, pitch = -Math.Asin (forward.y / forward.magnitude) / 2;
			return new Quaternion (0, (float)Math.Sin (yaw), 0, (float)Math.Cos (yaw)) * new Quaternion ((float)Math.Sin (pitch), 0, 0, (float)Math.Cos (pitch));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			float fromA = 1 - t, fromB = t;
			if (dot < 0.9995f) {
				double angle = Math.Acos (dot), sine = Math.Sin (angle);
				fromA = (float)(Math.Sin ((1 - t) * angle) / sine);
				fromB = (float)(Math.Sin (t * angle) / sine);
			}
			Quaternion q = new Quaternion (a.x * fromA + b.x * fromB, a.y * fromA + b.y * fromB, a.z * fromA + b.z * fromB, a.w * fromA + b.w * fromB);
			float length = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}
}

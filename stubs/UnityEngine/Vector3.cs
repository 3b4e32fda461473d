// Stand-in for Unity's Vector3: a point or direction (x, y, z).
using System;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3 (0, 0, 0); }
		}

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		// A critically damped spring toward target, solved exactly over one frame; it stops at target, never past it.
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime) {
			// Unlike Unity's SmoothDamp, this one has no maxSpeed or deltaTime argument, and its
			// decay uses Math.Exp where Unity uses a polynomial approximation.
			float omega = 2f / smoothTime;
			float decay = (float)Math.Exp (-omega * Time.deltaTime);
			Vector3 change = current - target;
			Vector3 push = (currentVelocity + change * omega) * Time.deltaTime;
			currentVelocity = (currentVelocity - push * omega) * decay;
			Vector3 result = target + (change + push) * decay;
			Vector3 before = target - current, after = result - target;
			if (before.x * after.x + before.y * after.y + before.z * after.z > 0) {
				currentVelocity = zero;
				return target;
			}
			return result;
		}

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}
}

// Stand-in for Unity's Transform: a world position and rotation, a parent and children.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {

		/// <summary>
		/// A child does not move with its parent here, as it does in Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal Transform parent;
		List<Transform> children = new List<Transform> ();

		public int childCount {
			get { return children.Count; }
		}

		public Vector3 forward {
			get { return rotation * new Vector3 (0, 0, 1); }
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		public void SetParent (Transform newParent) {
			if (parent != null)
				parent.children.Remove (this);
			parent = newParent;
			newParent.children.Add (this);
		}

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}
}

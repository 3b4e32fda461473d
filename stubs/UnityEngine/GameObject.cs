// Stand-in for Unity's GameObject: a named, tagged object of the loaded scene holding components.
using System.Collections.Generic;

namespace UnityEngine {

	public class GameObject {

		public string name;
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Deactivating sends no OnDisable here; Unity sends it to the enabled scripts.
		/// </summary>
		public void SetActive (bool value) {
			bool wasActive = activeInHierarchy;
			active = value;
			if (!wasActive && activeInHierarchy && !Engine.building)
				Engine.Wake (this);
		}

		/// <summary>
		/// Adding sends no Awake here; Unity calls it at once on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T found)
					return found;
			}
			return default (T);
		}

		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.childCount; i++) {
				GameObject child = transform.GetChild (i).gameObject;
				if (child.activeInHierarchy)
					found = child.GetComponentInChildren<T> ();
			}
			return found;
		}

		internal List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (Component component in components) {
				if (component is MonoBehaviour behaviour)
					behaviours.Add (behaviour);
			}
			return behaviours;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}
}

// Stand-in for the Unity engine's own loop (not an engine API): the host builds a scene's objects when
// LoadScene names it, runs frames of game time and presses keys; the scripts' messages are found by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		public static Action<string> buildScene;
		public const float step = 0.02f;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string loadedScene = "";
		internal static bool building;
		static bool inFrame;
		static string pendingScene;
		static float time;
		static List<PendingInvoke> invokes = new List<PendingInvoke> ();

		class PendingInvoke {
			public MonoBehaviour owner;
			public string method;
			public float due;
			public float rate;
		}

		/// <summary>
		/// Outside a frame the new scene is built at once and the old objects are dropped with no
		/// OnDisable or OnDestroy; Unity completes LoadScene in the next frame and sends both.
		/// </summary>
		internal static void LoadScene (string sceneName) {
			if (inFrame) {
				pendingScene = sceneName;
				return;
			}
			objects.Clear ();
			invokes.Clear ();
			loadedScene = sceneName;
			building = true;
			buildScene (sceneName);
			building = false;
			foreach (GameObject gameObject in objects.FindAll (o => o.activeInHierarchy)) {
				if (gameObject.activeInHierarchy)
					WakeOne (gameObject);
			}
		}

		internal static void Wake (GameObject gameObject) {
			WakeOne (gameObject);
			for (int i = 0; i < gameObject.transform.childCount; i++) {
				GameObject child = gameObject.transform.GetChild (i).gameObject;
				if (child.activeInHierarchy)
					Wake (child);
			}
		}

		static void WakeOne (GameObject gameObject) {
			foreach (MonoBehaviour behaviour in gameObject.Behaviours ()) {
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Send (behaviour, "Awake");
				}
				if (behaviour.enabled)
					Send (behaviour, "OnEnable");
			}
		}

		public static void Run (float seconds) {
			for (int frame = 0; frame < Math.Round (seconds / step); frame++)
				Frame ();
		}

		public static void PressKey (KeyCode key) {
			Input.nextKey = key;
		}

		static void Frame () {
			inFrame = true;
			time += step;
			// deltaTime is always the fixed 0.02-second step, where Unity's follows real frame
			// time.
			Time.deltaTime = step;
			Input.key = Input.nextKey;
			Input.nextKey = null;
			List<MonoBehaviour> running = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in objects.ToArray ()) {
				if (gameObject.activeInHierarchy)
					running.AddRange (gameObject.Behaviours ().FindAll (b => b.enabled));
			}
			foreach (MonoBehaviour behaviour in running) {
				if (!behaviour.started) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in running)
				Send (behaviour, "Update");
			foreach (PendingInvoke invoke in invokes.ToArray ()) {
				if (invoke.due > time + step / 2)
					continue;
				if (invoke.rate > 0)
					invoke.due += invoke.rate;
				else
					invokes.Remove (invoke);
				Send (invoke.owner, invoke.method);
			}
			Input.key = null;
			inFrame = false;
			if (pendingScene != null) {
				string sceneName = pendingScene;
				pendingScene = null;
				LoadScene (sceneName);
			}
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay, float rate) {
			invokes.Add (new PendingInvoke { owner = owner, method = method, due = time + delay, rate = rate });
		}

		internal static bool IsInvoking (MonoBehaviour owner, string method) {
			return invokes.Exists (i => i.owner == owner && i.method == method);
		}

		static void Send (MonoBehaviour behaviour, string message) {
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (behaviour, null);
		}
	}
}

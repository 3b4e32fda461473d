// Stand-in for Unity's MonoBehaviour: a script whose Awake, OnEnable, Start, Update and Invokes the Engine runs.
using System;

namespace UnityEngine {

	public class MonoBehaviour : Behaviour {

		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Invoke (this, methodName, time, repeatRate);
		}

		public bool IsInvoking (string methodName) {
			return Engine.IsInvoking (this, methodName);
		}

		/// <summary>
		/// This writes to the console, which is what the tests capture, while Unity logs the
		/// message through Debug.Log.
		/// </summary>
		public static void print (object message) {
			Console.WriteLine (message);
		}
	}
}

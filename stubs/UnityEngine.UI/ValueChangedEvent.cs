// Stand-in for Unity's UI change events: the calls a scene wires to a toggle or slider.
using System;

namespace UnityEngine.UI {

	public class ValueChangedEvent<T> {

		Action<T> listeners;

		public void AddListener (Action<T> call) {
			listeners += call;
		}

		public void Invoke (T value) {
			if (listeners != null)
				listeners (value);
		}
	}
}

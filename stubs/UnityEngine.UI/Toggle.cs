// Stand-in for Unity's UI Toggle: on or off; a change calls what the scene wired to onValueChanged.
namespace UnityEngine.UI {

	public class Toggle : Behaviour {

		public ValueChangedEvent<bool> onValueChanged = new ValueChangedEvent<bool> ();
		bool on;

		public bool isOn {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				onValueChanged.Invoke (value);
			}
		}
	}
}

// Stand-in for Unity's UI Slider: a number; a change calls what the scene wired to onValueChanged.
namespace UnityEngine.UI {

	public class Slider : Behaviour {

		public ValueChangedEvent<float> onValueChanged = new ValueChangedEvent<float> ();
		float number;

		public float value {
			get { return number; }
			set {
				if (number == value)
					return;
				number = value;
				onValueChanged.Invoke (value);
			}
		}
	}
}

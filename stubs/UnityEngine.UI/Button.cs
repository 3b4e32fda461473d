// Stand-in for Unity's UI Button: its image is the Image beside it.
namespace UnityEngine.UI {

	public class Button : Behaviour {

		public Image image {
			get { return GetComponent<Image> (); }
		}
	}
}

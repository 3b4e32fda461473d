// Stand-in for Unity's UI Image: a picture with a tint.
namespace UnityEngine.UI {

	public class Image : Behaviour {

		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}
}

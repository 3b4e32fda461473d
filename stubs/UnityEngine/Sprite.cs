// Stand-in for Unity's Sprite: a named picture.
namespace UnityEngine {

	public class Sprite {

		public string name;

		public Sprite (string name) {
			this.name = name;
		}
	}
}

// Stand-in for Unity's Material: a named look.
namespace UnityEngine {

	public class Material {

		public string name;

		public Material (string name) {
			this.name = name;
		}
	}
}

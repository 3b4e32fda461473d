// Stand-in for Unity's Renderer: no drawing; it holds the material an object is drawn with.
namespace UnityEngine {

	public class Renderer : Component {

		/// <summary>
		/// This is a plain field, while Unity's material getter returns a copy whose name ends in "
		/// (Instance)".
		/// </summary>
		public Material material;
	}
}

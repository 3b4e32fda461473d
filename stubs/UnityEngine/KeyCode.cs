// Stand-in for Unity's KeyCode: the back key.
namespace UnityEngine {

	public enum KeyCode {
		Escape
	}
}

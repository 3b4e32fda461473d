// Stand-in for Unity's Input: the key the host pressed for this frame (Engine.PressKey).
namespace UnityEngine {

	public static class Input {

		internal static KeyCode? key, nextKey;

		public static bool GetKeyDown (KeyCode keyCode) {
			return key == keyCode;
		}
	}
}

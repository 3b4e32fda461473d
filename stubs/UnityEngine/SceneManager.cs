// Stand-in for Unity's SceneManager: loads a scene through the Engine.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		public static void LoadScene (string sceneName) {
			Engine.LoadScene (sceneName);
		}

		public static void LoadScene (string sceneName, LoadSceneMode mode) {
			Engine.LoadScene (sceneName);
		}
	}
}

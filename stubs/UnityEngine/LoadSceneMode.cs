// Stand-in for Unity's LoadSceneMode: a scene load replaces the loaded one.
namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode {
		Single
	}
}

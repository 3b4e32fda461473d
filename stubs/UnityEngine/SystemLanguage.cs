// Stand-in for Unity's SystemLanguage: the languages the scripts ask about.
namespace UnityEngine {

	public enum SystemLanguage {
		English,
		German,
		Turkish
	}
}

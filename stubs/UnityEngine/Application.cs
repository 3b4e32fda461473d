// Stand-in for Unity's Application: the loaded scene, opening an address, the system language.
using System;
using System.Globalization;

namespace UnityEngine {

	public static class Application {

		public static string loadedLevelName {
			get { return Engine.loadedScene; }
		}

		public static SystemLanguage systemLanguage {
			get {
				string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
				return language == "tr" ? SystemLanguage.Turkish : language == "de" ? SystemLanguage.German : SystemLanguage.English;
			}
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}
	}
}

// Stand-in for Unity's QualitySettings: keeps and prints the quality level.
using System;

namespace UnityEngine {

	public static class QualitySettings {

		static int level;

		public static void SetQualityLevel (int index) {
			level = index;
			Console.WriteLine ("quality level " + index);
		}

		public static int GetQualityLevel () {
			return level;
		}
	}
}

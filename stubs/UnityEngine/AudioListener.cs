// Stand-in for Unity's AudioListener: all audio paused or not; it prints what it is told.
using System;

namespace UnityEngine {

	public static class AudioListener {

		static bool paused;

		public static bool pause {
			get { return paused; }
			set {
				paused = value;
				Console.WriteLine ("all audio paused: " + value);
			}
		}
	}
}

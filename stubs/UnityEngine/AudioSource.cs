// Stand-in for Unity's AudioSource: no sound device; it prints what it is told.
using System;

namespace UnityEngine {

	public class AudioSource : Behaviour {

		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			Console.WriteLine ("audio " + gameObject.name + ": play");
		}

		public void Pause () {
			isPlaying = false;
			Console.WriteLine ("audio " + gameObject.name + ": pause");
		}
	}
}

// Stand-in for Unity's Screen: no display; a 1920x1080 screen whose resolution is kept and printed.
using System;

namespace UnityEngine {

	public static class Screen {

		public static int width = 1920;
		public static int height = 1080;

		public static void SetResolution (int newWidth, int newHeight, bool fullscreen) {
			width = newWidth;
			height = newHeight;
			Console.WriteLine ("resolution " + newWidth + "x" + newHeight);
		}
	}
}

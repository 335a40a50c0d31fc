// Stand-in for UnityEngine.Application: a player with no window. Quit raises quitting and says so;
// the process goes on.
using System;

namespace UnityEngine {
	public static class Application {
		public static event Action quitting;
		public static bool isPlaying = true;

		public static void OpenURL(string url) {
			Console.WriteLine("Application.OpenURL: " + url);
		}

		public static void Quit() {
			Console.WriteLine("Application.Quit: the player quits");
			if (quitting != null) {
				quitting();
			}
		}
	}
}

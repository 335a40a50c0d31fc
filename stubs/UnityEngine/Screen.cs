// Stand-in for UnityEngine.Screen: there is no window, only the fullscreen setting.
namespace UnityEngine {
	public static class Screen {
		public static bool fullScreen;
	}
}

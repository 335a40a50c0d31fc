// Stand-in for UnityEngine.ScreenCapture: there is no renderer, so it only names the file.
namespace UnityEngine {
	public static class ScreenCapture {
		public static void CaptureScreenshot(string filename) {
			System.Console.WriteLine("ScreenCapture.CaptureScreenshot: " + filename);
		}
	}
}

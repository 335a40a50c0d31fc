// Stand-in for UnityEngine.SceneManagement.SceneManager: there are no scene files. Loading a scene
// destroys the objects of the one before (each behaviour gets OnDestroy) and keeps its name.
using System;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string loadedScene;

		public static void LoadScene(string sceneName) {
			Console.WriteLine("SceneManager.LoadScene: " + sceneName);
			foreach (var go in GameObject.scene.ToArray()) {
				foreach (var behaviour in go.Behaviours()) {
					behaviour.Call("OnDestroy");
				}
			}
			GameObject.scene.Clear();
			loadedScene = sceneName;
		}
	}
}

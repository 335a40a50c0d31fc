/*
 * Loads the scene Menu, replacing the scenes now loaded.
 */
using UnityEngine.SceneManagement;

public static class ScenesLogic {
	public static void LoadMenu() {
		SceneManager.LoadScene("Menu");
	}
}

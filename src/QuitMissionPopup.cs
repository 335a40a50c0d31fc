using UnityEngine;

/// <summary>
/// Asks whether to leave the mission being played.
/// </summary>
public class QuitMissionPopup : IngamePopup {
	public LevelConfig level;

	public static void ShowPopup(LevelConfig level) {
		new GameObject("QuitMissionPopup").AddComponent<QuitMissionPopup>().level = level;
	}
}

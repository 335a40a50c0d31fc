using UnityEngine;

/// <summary>
/// The running mission.
/// </summary>
public class GameLogic : MonoBehaviour {
	void Awake() {
		The.gameLogic = this;
	}

	void OnDestroy() {
		if (The.gameLogic == this) {
			The.gameLogic = null;
		}
	}
}

using UnityEngine;

/// <summary>
/// The world map, while it is loaded.
/// </summary>
public class WorldMapLogic : MonoBehaviour {
	private static WorldMapLogic instance;

	public static WorldMapLogic GetInstance() {
		return instance;
	}

	void Awake() {
		instance = this;
	}

	void OnDestroy() {
		if (instance == this) {
			instance = null;
		}
	}
}

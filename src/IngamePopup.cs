using UnityEngine;

/// <summary>
/// The base of in-game popups; a popup is open while its object is active.
/// </summary>
public class IngamePopup : MonoBehaviour {
	public static bool PopupsShown() {
		return FindObjectsOfType<IngamePopup>().Length > 0;
	}
}

using System.Linq;

/// <summary>
/// The scene's tutorial, opened on demand; onClose runs when it closes.
/// </summary>
public class TutorialPopup : IngamePopup {
	private System.Action onClose;

	public static bool PopupExists() {
		return FindObjectsOfType<TutorialPopup>(true).Length > 0;
	}

	public static void ShowPopup(System.Action onClose) {
		var popup = FindObjectsOfType<TutorialPopup>(true).FirstOrDefault();
		if (popup != null) {
			popup.onClose = onClose;
			NGUITools.SetActive(popup.gameObject, true);
		}
	}

	void OnDisable() {
		if (onClose != null) {
			onClose();
		}
	}
}

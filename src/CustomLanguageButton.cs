using UnityEngine;

/// <summary>
/// Switches to the next known language on a click, then runs action.
/// </summary>
public class CustomLanguageButton : MonoBehaviour {
	public System.Action action;

	public void CheckVisibility() {
		NGUITools.SetActive(gameObject, CustomLocalization.knownLanguages.Count > 1);
	}

	void OnClick() {
		var languages = CustomLocalization.knownLanguages;
		CustomLocalization.language = languages[(languages.IndexOf(CustomLocalization.language) + 1) % languages.Count];
		if (action != null) {
			action();
		}
	}
}

/*
 * Builds the options menu on new GameObjects and drives it as the engine would, printing one state
 * line per frame. It then picks the statistics backend, reports a level start and quits. Each Step
 * runs Host.Frame and then prints the panel's visibility, alpha and scale, the fade alpha, the
 * post-effect count, three button sprites and the current language. Main clicks options, music,
 * sound and language, presses Escape, and prints two more frames. A first command-line argument
 * selects the PHP reporter with that URL; with no argument, Firebase is used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the options menu as a scene would, plays frames and clicks its
/// buttons, then reports one statistic.
/// </summary>
public static class Example {
	/// <summary>
	/// The menu's object starts inactive; configure may change its fields before it is activated.
	/// </summary>
	public static LanguageSelectorSmall BuildMenu(Action<LanguageSelectorSmall> configure = null) {
		var menuObject = new GameObject("LanguageSelectorSmall");
		// In Unity a component added to an inactive object gets Awake and OnEnable only on
		// activation, so every field, and any change configure makes, is in place before the menu
		// first runs.
		menuObject.SetActive(false);
		menuObject.AddComponent<UIAnchor>();
		var menu = menuObject.AddComponent<LanguageSelectorSmall>();
		menu.optionsButton = Button("OptionsButton");
		menu.optionsPanel = new GameObject("OptionsPanel");
		menu.optionsPanel.AddComponent<UIPanel>();
		menu.backgroundFade = new GameObject("BackgroundFade").AddComponent<UISprite>();
		var languageButton = Button("LanguageButton").gameObject;
		menu.smallLanguageButton = languageButton.AddComponent<CustomLanguageButton>();
		menu.facebookGroupButton = Button("FacebookGroupButton");
		menu.facebookGroupUrl = "https://facebook.example/match3";
		menu.okGroupButton = Button("OkGroupButton");
		menu.okGroupUrl = "https://ok.example/match3";
		menu.musicToggleButton = Button("MusicButton");
		menu.soundToggleButton = Button("SoundButton");
		menu.screenshotButton = Button("ScreenshotButton");
		menu.fullscreenButton = Button("FullscreenButton");
		menu.helpButton = Button("HelpButton");
		menu.exitButton = Button("ExitButton");
		menu.firstButtonList = new List<Transform> { menu.optionsButton.transform, menu.helpButton.transform, menu.exitButton.transform, languageButton.transform };
		menu.secondButtonList = new List<Transform> { menu.musicToggleButton.transform, menu.soundToggleButton.transform, menu.fullscreenButton.transform,
			menu.facebookGroupButton.transform, menu.okGroupButton.transform };
		if (configure != null) {
			configure(menu);
		}
		menuObject.SetActive(true);
		return menu;
	}

	/// <summary>
	/// The UISprite goes on the same object as the UIButton, so Sprite and code that swaps sprites
	/// find it.
	/// </summary>
	private static UIButton Button(string name) {
		var go = new GameObject(name);
		go.AddComponent<UISprite>();
		return go.AddComponent<UIButton>();
	}

	public static void Click(Component button) {
		// SendMessage calls OnClick on every component of the object, so a UIButton runs its
		// onClick list and a CustomLanguageButton switches the language.
		button.gameObject.SendMessage("OnClick");
	}

	private static void Step(LanguageSelectorSmall menu, string what) {
		// The frame runs before printing, so each line shows the state after the preceding click
		// or key.
		Host.Frame();
		var panel = menu.optionsPanel;
		Console.WriteLine("{0}: panel {1}, alpha {2}, scale {3}, fade {4}, effects {5}; {6}, {7}, {8}; language {9}",
			what, panel.activeSelf ? "shown" : "hidden", panel.GetComponent<UIPanel>().alpha, panel.transform.localScale,
			menu.backgroundFade.alpha, GuiSettings.postEffects.Count, Sprite(menu.musicToggleButton), Sprite(menu.soundToggleButton),
			Sprite(menu.fullscreenButton), CustomLocalization.language);
	}

	public static string Sprite(Component button) {
		return button.GetComponent<UISprite>().spriteName;
	}

	public static void Main(string[] args) {
		var menu = BuildMenu();
		Step(menu, "start");
		Click(menu.optionsButton);
		Step(menu, "options");
		Click(menu.musicToggleButton);
		Step(menu, "music");
		Click(menu.soundToggleButton);
		Step(menu, "sound");
		Click(menu.smallLanguageButton);
		Step(menu, "language");
		Host.PressKey(KeyCode.Escape);
		Step(menu, "back");
		// A second frame with no input shows whatever the Escape handling still changes one frame
		// later.
		Step(menu, "next frame");

		// args[0] is used as the PHP endpoint.
		if (args.Length > 0) {
			StatisticsSetup.PhpUrl = args[0];
			StatisticsSetup.statisticsKind = StatisticsKind.PHP;
		} else {
			StatisticsSetup.statisticsKind = StatisticsKind.Firebase;
		}
		StartLevelStat.ReportLevelStart(1, 5, -1, 0, 0, 0);
		Application.Quit();
	}
}

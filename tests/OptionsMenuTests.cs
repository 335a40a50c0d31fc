/*
 * Drives the options menu as a player would: each test builds a menu with BuildMenu, clicks
 * buttons, presses Escape and plays frames through Host, then checks panel state, sprites, layout,
 * scene loads and console output. A tween only takes its end value on the next frame, so tests
 * play a frame after a click to see where the panel ends up. Both the constructor and Dispose load
 * a fresh scene, emptying the scene list and sending OnDestroy to each behaviour, and Dispose also
 * restores each static setting a test changes.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Example;

public class OptionsMenuTests : IDisposable {
	public OptionsMenuTests() {
		SceneManager.LoadScene("Test");
	}

	public void Dispose() {
		SceneManager.LoadScene("Test");
		SceneManager.loadedScene = null;
		GuiSettings.postEffects.Clear();
		Screen.fullScreen = false;
		GlobalSetup.allowFullScreen = true;
		GlobalSetup.allowScreenShots = true;
		PartnerSetup.partner = PartnerKind.None;
		The.level = null;
		CustomLocalization.language = null;
		Integration.notifyWhenLivesFull = true;
	}

	/// <summary>
	/// Swaps Console.Out for a writer so that the printed calls of Application.Quit, OpenURL and
	/// CaptureScreenshot can be checked; finally puts the console back even if the action throws.
	/// </summary>
	private static string Output(Action action) {
		var console = Console.Out;
		var writer = new StringWriter();
		Console.SetOut(writer);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return writer.ToString();
	}

	/// <summary>
	/// A pressed key counts only in the next frame and is cleared at that frame's end, so one press
	/// plus one frame makes a single Escape.
	/// </summary>
	private static void Back() {
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
	}

	[Fact]
	public void OptionsButtonAndBackOpenAndCloseThePanel() {
		var menu = BuildMenu();
		var panel = menu.optionsPanel;
		// This frame runs Start; the frame after the click lets the panel reach alpha 1 and full
		// scale.
		Host.Frame();
		Click(menu.optionsButton);
		Host.Frame();
		Assert.True(panel.activeSelf);
		Assert.Equal(1f, panel.GetComponent<UIPanel>().alpha);
		Assert.Equal(Vector3.one, panel.transform.localScale);
		Assert.Equal(0.5f, menu.backgroundFade.alpha);
		Assert.Single(GuiSettings.postEffects);
		Back();
		// Escape starts the hiding; this second frame lets it finish, so the panel is off and the
		// post effect is gone.
		Host.Frame();
		Assert.False(panel.activeSelf);
		Assert.Empty(GuiSettings.postEffects);

		var popup = new GameObject("Popup").AddComponent<IngamePopup>();
		// While an active IngamePopup exists, Escape leaves the panel shut; once the popup's
		// object is off, Escape opens it with no extra frame.
		Back();
		Assert.False(panel.activeSelf);
		popup.gameObject.SetActive(false);
		Back();
		Assert.True(panel.activeSelf);
	}

	[Fact]
	public void AlwaysShownMenuNeverTogglesAndBackQuitsWithoutExitButton() {
		var menu = BuildMenu(m => { m.alwaysShow = true; m.exitButton = null; });
		Click(menu.optionsButton);
		Assert.False(menu.optionsPanel.activeSelf);
		// With no exit button, Escape is expected to quit; Quit only prints here, so the console
		// text is checked.
		Assert.Contains("Application.Quit", Output(Back));
	}

	[Fact]
	public void MusicSoundAndFullscreenButtonsToggleAndShowTheirState() {
		var menu = BuildMenu();
		Assert.Equal("maximize", Sprite(menu.fullscreenButton));
		Click(menu.musicToggleButton);
		Assert.True(SoundUtils.IsMusicMuted());
		Assert.Equal("music-off", Sprite(menu.musicToggleButton));
		Assert.Equal("sound-on", Sprite(menu.soundToggleButton));
		Click(menu.soundToggleButton);
		Assert.Equal("sound-off", Sprite(menu.soundToggleButton));
		Click(menu.musicToggleButton);
		Click(menu.soundToggleButton);
		Assert.Equal("music-on", Sprite(menu.musicToggleButton));
		Assert.False(SoundUtils.IsSoundMuted());

		Click(menu.fullscreenButton);
		Assert.True(Screen.fullScreen);
		// Turning the object off and on sends OnDisable and then OnEnable, after which the sprite
		// is expected to show the new fullscreen state.
		menu.gameObject.SetActive(false);
		menu.gameObject.SetActive(true);
		Assert.Equal("minimize", Sprite(menu.fullscreenButton));
	}

	[Fact]
	public void SocialButtonsFollowTheirUrlsAndThePartner() {
		PartnerSetup.partner = PartnerKind.OkAndroid;
		var menu = BuildMenu(m => m.facebookGroupUrl = string.Empty);
		Assert.False(menu.facebookGroupButton.gameObject.activeSelf);
		Assert.True(menu.okGroupButton.gameObject.activeSelf);
		Assert.Contains("Application.OpenURL: https://ok.example/match3", Output(() => Click(menu.okGroupButton)));
		PartnerSetup.partner = PartnerKind.None;
		// Sync is the call expected to apply the partner change to the group buttons.
		LanguageSelectorSmall.Sync();
		Assert.False(menu.okGroupButton.gameObject.activeSelf);
	}

	[Fact]
	public void ScreenshotHidesThePanelAtOnceThenCaptures() {
		var menu = BuildMenu();
		Click(menu.optionsButton);
		Host.Frame();
		// No frame follows the click, so the panel must already be off, transparent and at half
		// scale, and the file name must carry an eight-digit group and a six-digit group.
		string output = Output(() => Click(menu.screenshotButton));
		Assert.False(menu.optionsPanel.activeSelf);
		Assert.Equal(0f, menu.optionsPanel.GetComponent<UIPanel>().alpha);
		Assert.Equal(Vector3.one * 0.5f, menu.optionsPanel.transform.localScale);
		Assert.Matches(@"CaptureScreenshot: Screenshot_\d{8}_\d{6}\.png", output);
	}

	[Fact]
	public void GlobalSetupHidesScreenshotAndFullscreenButtons() {
		GlobalSetup.allowScreenShots = false;
		GlobalSetup.allowFullScreen = false;
		var menu = BuildMenu();
		Assert.False(menu.screenshotButton.gameObject.activeSelf);
		Assert.False(menu.fullscreenButton.gameObject.activeSelf);
	}

	[Fact]
	public void HelpShowsOnlyWithATutorialAndOpensIt() {
		var menu = BuildMenu();
		Host.Frame();
		Assert.False(menu.helpButton.gameObject.activeSelf);

		SceneManager.LoadScene("Test");
		var tutorial = new GameObject("Tutorial");
		// The object is turned off before TutorialPopup is added, so the popup gets no Awake until
		// the help button activates it.
		tutorial.SetActive(false);
		tutorial.AddComponent<TutorialPopup>();
		menu = BuildMenu();
		Host.Frame();
		Assert.True(menu.helpButton.gameObject.activeSelf);
		Click(menu.helpButton);
		Assert.True(tutorial.activeSelf);
	}

	[Fact]
	public void ExitLeavesTheWorldMapTheMissionOrTheGame() {
		new GameObject("WorldMap").AddComponent<WorldMapLogic>();
		var menu = BuildMenu();
		Click(menu.exitButton);
		Assert.Equal("Menu", SceneManager.loadedScene);
		Assert.Null(WorldMapLogic.GetInstance());

		new GameObject("Mission").AddComponent<GameLogic>();
		The.level = CampaignConfig.GetCampaign(Campaign.Campaign1).GetLevelByIndex(2);
		menu = BuildMenu();
		Click(menu.optionsButton);
		Click(menu.exitButton);
		// With a mission running, exit opens a single QuitMissionPopup holding the current level;
		// the next frame closes the options panel.
		Assert.Same(The.level, Assert.Single(QuitMissionPopup.FindObjectsOfType<QuitMissionPopup>()).level);
		Host.Frame();
		Assert.False(menu.optionsPanel.activeSelf);

		SceneManager.LoadScene("Test");
		menu = BuildMenu();
		Assert.Contains("Application.Quit", Output(() => Click(menu.exitButton)));
		Assert.False(Integration.notifyWhenLivesFull);
	}

	[Fact]
	public void ButtonsAreLaidOutInAColumnAnArcAndARow() {
		var menu = BuildMenu(m => m.facebookGroupUrl = string.Empty);
		Host.Frame();
		Assert.Equal(new[] { 0f, -110f, -220f }, new Component[] { menu.optionsButton, menu.exitButton, menu.smallLanguageButton }.Select(b => b.transform.localPosition.y));
		Func<double[]> second = () => menu.secondButtonList.Take(3).SelectMany(t => new[] { Math.Round(t.localPosition.x), Math.Round(t.localPosition.y) }).ToArray();
		// An arc of radius 205: the first three buttons sit at 90, 45 and 0 degrees, and 205 × cos
		// 45° ≈ 144.96 rounds to 145.
		Assert.Equal(new double[] { 0, 205, 145, 145, 205, 0 }, second());
		menu.alignHorizontal = true;
		menu.alignFromCenter = true;
		menu.DisableLanguages();
		// After DisableLanguages, a horizontal layout from the centre puts the same three buttons
		// 205 apart on y 0.
		Assert.Equal(new double[] { -205, 0, 0, 0, 205, 0 }, second());

		menu = BuildMenu(m => m.secondButtonList = m.secondButtonList.Take(1).ToList());
		Host.Frame();
		Assert.Equal(new Vector3(0, 205, 0), menu.musicToggleButton.transform.localPosition);
	}

	[Fact]
	public void LanguageButtonSwitchesLanguageAndTogglesOptions() {
		var menu = BuildMenu();
		Assert.True(menu.smallLanguageButton.gameObject.activeSelf);
		Click(menu.smallLanguageButton);
		Assert.Equal("Russian", CustomLocalization.language);
		Assert.True(menu.optionsPanel.activeSelf);

		var panel = new GameObject("Panel");
		menu.SetPosition(panel, new Vector2(10, -20));
		Assert.Same(panel, menu.GetComponent<UIAnchor>().container);
		Assert.Equal(new Vector2(10, -20), menu.GetComponent<UIAnchor>().pixelOffset);
	}
}

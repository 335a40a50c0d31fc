/*
 * Runs a small NGUI options menu. While playing, Awake wires the button clicks and starts the
 * options panel and background fade hidden. Two button groups are laid out so that only active
 * buttons take a slot: the first group as a vertical stack, the second as a row or an arc.
 * ToggleOptions flips optionPanelShown through ShowPanel and HidePanel, and both do nothing when
 * alwaysShow is set. The back key, the exit button and a language change all route through
 * ToggleOptions or QuitGame. The static instance lets Sync refresh the social buttons from other
 * code.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class LanguageSelectorSmall : MonoBehaviour {

    /// <summary>
    /// Set in Awake only in play mode, so the last instance to wake is the one Sync reaches. Sync
    /// does nothing while this is null.
    /// </summary>
    public static LanguageSelectorSmall instance;
    public CustomLanguageButton smallLanguageButton;   

    public List<Transform> firstButtonList;
    public List<Transform> secondButtonList;

    public UIButton optionsButton;
    public GameObject optionsPanel;
    public UISprite backgroundFade;

    public UIButton facebookGroupButton;
    public string facebookGroupUrl;

    public UIButton okGroupButton;
    public string okGroupUrl;

    public UIButton musicToggleButton;
    public UIButton soundToggleButton;
    public UIButton screenshotButton;
    public UIButton fullscreenButton;
    public UIButton helpButton;
    public UIButton exitButton;

    public bool alwaysShow;
    public bool alignHorizontal;
    public bool alignFromCenter;

    /// <summary>
    /// X and Y are the two radii of the arc layout, so unequal values give an elliptical arc. X is
    /// also the spacing of the horizontal row.
    /// </summary>
    public int secondButtonSizeX = 205;
    public int secondButtonSizeY = 205;
    /// <summary>
    /// Both values are in degrees: the span of the arc and its starting angle.
    /// </summary>
    public int secondRadialSize  = 90;
    public int secondRadialStart = 0;
    internal bool optionPanelShown;
    /// <summary>
    /// Holds the handle returned by GuiSettings.AddPostEffect. It is passed back into
    /// RemovePostEffect on hide and into the next AddPostEffect call.
    /// </summary>
    private Object postEffect;

    /// <summary>
    /// Replaces the language button's action. Awake sets it to toggle the options panel.
    /// </summary>
    internal void SetLanguageAction(System.Action onChangeAction) {
        smallLanguageButton.action = onChangeAction;
    }
    
    private void RealignButtons() {
        AlignFirstButtons();
        AlignSecondButtons();
    }

    /// <summary>
    /// Places each active button 110 units below the previous one, starting at y 0. Null or
    /// inactive entries leave no gap, so the third active button lands at y -220.
    /// </summary>
    private void AlignFirstButtons() {
        int startOffsetY = 0;
        foreach(var trans in firstButtonList) {
            if(trans != null && trans.gameObject.activeSelf) {
                trans.localPosition = new Vector3(0, -110 * startOffsetY, 0);
                startOffsetY++;
            }
        }
    }

    /// <summary>
    /// Filtering first means both layouts spread only the visible buttons, and the radial count
    /// excludes hidden ones.
    /// </summary>
    private void AlignSecondButtons() {
        List<Transform> secondActiveButtonList = new List<Transform>();

        foreach(var but in secondButtonList) {
            if(but != null && but.gameObject.activeSelf) {
                secondActiveButtonList.Add(but);
            }
        }

        if(alignHorizontal) {
            AlignHorizontal(secondActiveButtonList);
        } else {
            AlignRadial(secondActiveButtonList);
        }
    }

    private void AlignRadial(List<Transform> list) {
        int index = 0;
        
        foreach(Transform trans in list) {
            // The arc spans secondRadialSize degrees, starting at secondRadialStart and measured
            // from +Y toward +X. With 90 and three buttons, the angles are 0, 45 and 90, giving
            // (0,205), (145,145) and (205,0). A single button sits at the start of the arc.
            float cutFromBottom = 180.0f / secondRadialSize;
            // Converts the start angle from degrees to radians. Math.PI is a double, hence the
            // cast.
            float offset = (float)(secondRadialStart * System.Math.PI) / 180.0f;
            // The ratio index/(count-1) runs from 0 to 1 and scales the span in radians. If
            // secondRadialSize is 0, cutFromBottom is infinite, the span becomes 0, and every
            // button sits at the start angle.
            float offsetRadian = ((list.Count > 1 ? index / (float)(list.Count - 1) : 0) * (Mathf.PI / cutFromBottom)) + offset;

            // Sine drives x and cosine drives y, so angle 0 points straight up.
            float x = secondButtonSizeX * Mathf.Sin(offsetRadian);
            float y = secondButtonSizeY * Mathf.Cos(offsetRadian);
            trans.localPosition = new Vector3(x, y, 0);
            index++;
        }
    }

    private void AlignHorizontal(List<Transform> list) {
        int index = 0;
        int size = list.Count;
        foreach(Transform trans in list) {
            float x = secondButtonSizeX * index;
            float y = 0;

            if(alignFromCenter) {
                // Shifts the row left by half its width; three buttons 205 apart sit at x -205, 0
                // and 205.
                trans.localPosition = new Vector3(x - ((size - 1) / 2.0f) * secondButtonSizeX, y, 0);
            } else {
                // Without centering, the row starts at x 0 and grows to the right.
                trans.localPosition = new Vector3(x, y, 0);
            }
            index++;
        }
    }

    void Update() {
        // The back key is ignored while any popup is shown. Without an exit button, back goes
        // straight to QuitGame. Otherwise it toggles the options panel.
        if(!IngamePopup.PopupsShown() && Utils.BackButtonWasPressed()) {
            if(exitButton == null) {
                QuitGame();
            } else {
                ToggleOptions(this.gameObject);
            }
        }
    }

    void Awake() {
        // ExecuteInEditMode makes Awake run in the editor too. This guard keeps the click wiring,
        // the static instance and the panel hiding to play mode.
        if(Application.isPlaying) {
            instance = this;
            CustomLocalization.Check();
            if(facebookGroupButton != null && facebookGroupUrl != string.Empty) {
                UIEventListener.Get(facebookGroupButton.gameObject).onClick = go => {
                    Utils.OpenURL(facebookGroupUrl);
                };
            } else if(facebookGroupButton != null) {
                NGUITools.SetActive(facebookGroupButton.gameObject, false);
            }

            if(okGroupButton != null && okGroupUrl != string.Empty) {
                UIEventListener.Get(okGroupButton.gameObject).onClick = go => {
                    Utils.OpenURL(okGroupUrl);
                };
            } else if(okGroupButton != null) {
                NGUITools.SetActive(okGroupButton.gameObject, false);
            }

            // This re-evaluates visibility, including the partner check for the OK group button,
            // so it can hide a button wired just above. It then realigns the buttons.
            SyncSocialButtons();

            // The music, sound and fullscreen buttons are dereferenced here without null checks,
            // so they must be assigned. The other buttons are optional.
            UIEventListener.Get(musicToggleButton.gameObject).onClick = go => {
                SoundUtils.ToggleMusic();
                SyncSound();
            };

            UIEventListener.Get(soundToggleButton.gameObject).onClick = go => {
                SoundUtils.ToggleSound();
                SyncSound();
            };

            UIEventListener.Get(fullscreenButton.gameObject).onClick = go => {
                Utils.ToggleFullscreen();
            };

            if(screenshotButton != null) {
                UIEventListener.Get(screenshotButton.gameObject).onClick = go => {
                    Debug.Log("Virubajem pauzu!");
                    // The panel is hidden instantly, with no tween, so it is already inactive when
                    // TakeScreenshot runs.
                    HidePanel(true);
                    GuiBase.TakeScreenshot();
                };
            }

            if(exitButton != null) {
                UIEventListener.Get(exitButton.gameObject).onClick = go => {
                    QuitGame();
                };
            }

            if(optionsButton != null) {
                // ToggleOptions takes a GameObject, so it fits the onClick delegate directly.
                UIEventListener.Get(optionsButton.gameObject).onClick = ToggleOptions;
            }

            if(helpButton != null) {
                // Clearing first leaves ShowTutorialPopup as the help button's only handler.
                helpButton.onClick.Clear();
                EventDelegate.Set(helpButton.onClick, ShowTutorialPopup);
            }

            NGUITools.SetActive(fullscreenButton.gameObject, GlobalSetup.allowFullScreen);

            if(screenshotButton != null) {
                NGUITools.SetActive(screenshotButton.gameObject, GlobalSetup.allowScreenShots);
            }

            smallLanguageButton.CheckVisibility();

            // A language change toggles the panel, which closes it when it is open.
            SetLanguageAction(() => { 
                ToggleOptions(null);
            });
            
            // Alpha is zeroed and the panel and fade are deactivated. This matches
            // optionPanelShown starting false, and the first ShowPanel fades in from transparent.
            if(optionsPanel != null) {
                UIPanel panel = optionsPanel.GetComponent<UIPanel>();

                if(panel != null) {
                    panel.alpha = 0;
                }

                UIWidget widget = optionsPanel.GetComponent<UIWidget>();

                if(widget != null) {
                    widget.alpha = 0;
                }
            }

            if(backgroundFade != null) {
                NGUITools.SetActive(backgroundFade.gameObject, false);
            }

            if(optionsPanel != null) {
                NGUITools.SetActive(optionsPanel.gameObject, false);
            }
        }
    }

    private void ShowTutorialPopup() {
        TutorialPopup.ShowPopup(null);
    }

    public void SyncSocialButtons() {
        if(facebookGroupButton != null) {
            if(facebookGroupUrl != string.Empty) {
                NGUITools.SetActive(facebookGroupButton.gameObject, true);
            } else {
                NGUITools.SetActive(facebookGroupButton.gameObject, false);
            }
        }

        if(okGroupButton != null) {
            // The OK group button needs both a non-empty URL and an Ok or OkAndroid partner. The
            // Facebook button needs only its URL.
            if(okGroupUrl != string.Empty && (PartnerSetup.partner == PartnerKind.Ok || PartnerSetup.partner == PartnerKind.OkAndroid)) {
                NGUITools.SetActive(okGroupButton.gameObject, true);
            } else {
                NGUITools.SetActive(okGroupButton.gameObject, false);
            }
        }

        RealignButtons();
    }

    public static void Sync() {
        if(instance != null) {
            instance.SyncSocialButtons();
        }
    }

	void Start () {
        if(exitButton != null) {
            if(The.gameLogic != null) {
                NGUITools.SetActive(exitButton.gameObject, true);
            } else {
                NGUITools.SetActive(exitButton.gameObject, false);
            }

            NGUITools.SetActive(exitButton.gameObject, true);
        }

        if(helpButton != null) {
            // The help button is visible only when a tutorial popup exists.
            NGUITools.SetActive(helpButton.gameObject, TutorialPopup.PopupExists());
        }

        // Runs after the visibility changes above, because the layout skips inactive buttons.
        RealignButtons();
	}

    private void QuitGame() {
        // Order matters. On the world map, the menu loads. In a mission, the quit popup appears
        // and the options panel is toggled. Otherwise lives-full notifications are turned off and
        // the application quits.
        if(WorldMapLogic.GetInstance() != null) {
            ScenesLogic.LoadMenu();
        } else {
            if(The.gameLogic != null) {
                QuitMissionPopup.ShowPopup(The.level);
                ToggleOptions(null);
            } else {
                Integration.NotifyWhenLivesFull(false);
                Application.Quit();
            }
        }
    }

    internal void ToggleOptions(GameObject go) {
        // The go argument is ignored, and alwaysShow makes this a no-op.
        if(!alwaysShow) {
            if(!optionPanelShown) {
                ShowPanel();
            } else {
                HidePanel();
            } 
        }
    }

    private void HidePanel(bool instant = false) {
        if(alwaysShow) {
            Debug.Log("Not hiding panel - is alwaysShow");
            return;
        }

        // The instant path sets, at once, the final state the tweened path reaches: half scale,
        // zero alpha and inactive. A later ShowPanel then starts from the same state either way.
        if(instant) {
            if(backgroundFade != null) {
                backgroundFade.alpha = 0;
                NGUITools.SetActive(backgroundFade.gameObject, false);
            }

            if(optionsPanel != null) {
                optionsPanel.transform.localScale = Vector3.one * 0.5f;

                UIPanel panel = optionsPanel.GetComponent<UIPanel>();

                if(panel != null) {
                    panel.alpha = 0;
                }

                UIWidget widget = optionsPanel.GetComponent<UIWidget>();

                if(widget != null) {
                    widget.alpha = 0;
                }

                NGUITools.SetActive(optionsPanel.gameObject, false);
            }
        } else {
            if(backgroundFade != null) {
                // The tween fades out over 0.2 seconds. The one-shot finish callback deactivates
                // the object only after the fade ends.
                EventDelegate.Set(TweenAlpha.Begin(backgroundFade.gameObject, 0.2f, 0).onFinished, () => {
                    NGUITools.SetActive(backgroundFade.gameObject, false);
                }, true);
            }

            if(optionsPanel != null) {
                TweenScale scaleTween = TweenScale.Begin(optionsPanel, 0.2f, Vector3.one * 0.5f);
                scaleTween.method = UITweener.Method.EaseIn;

                EventDelegate.Set(TweenAlpha.Begin(optionsPanel, 0.2f, 0).onFinished, () => {
                    NGUITools.SetActive(optionsPanel.gameObject, false);
                }, true);
            }
        }

        // The flag and post effect change immediately, before the tweens finish, so toggling again
        // during a fade-out reopens the panel.
        optionPanelShown = false;
        GuiSettings.RemovePostEffect(postEffect);
    }

    private void ShowPanel() {
        if(alwaysShow) {
            Debug.Log("Not showing panel - is alwaysShow already");
            return;
        }

        if(backgroundFade != null) {
            // Alpha is reset to 0 before activation, so the fade always runs from 0 up to 0.5 over
            // 0.6 seconds.
            backgroundFade.alpha = 0;
            NGUITools.SetActive(backgroundFade.gameObject, true);

            Debug.Log("Animating to 0.5f");
            TweenAlpha fadeTween = TweenAlpha.Begin(backgroundFade.gameObject, 0.6f, 0.5f);
            fadeTween.method = UITweener.Method.EaseOut;
            EventDelegate.Set(fadeTween.onFinished, () => {                
            }, true);
        }

        if(optionsPanel != null) {
            TweenScale tween = TweenScale.Begin(optionsPanel, 0.6f, Vector3.one);
            // Setting from explicitly makes the bounce always start at half size, whatever scale
            // an interrupted hide left behind.
            tween.from = Vector3.one * 0.5f;
            tween.method = UITweener.Method.BounceIn;

            NGUITools.SetActive(optionsPanel.gameObject, true);

            // Set replaces the tween's onFinished handlers. This empty one-shot callback drops any
            // deactivation callback HidePanel left on the same tween, so it cannot fire after the
            // panel reopens.
            EventDelegate.Set(TweenAlpha.Begin(optionsPanel, 0.6f, 1).onFinished, () => {                
            }, true);
        }

        optionPanelShown = true;
        // The previous handle goes in, and the returned one is stored for removal on hide.
        postEffect = GuiSettings.AddPostEffect(postEffect);
    }

    void OnEnable() {
        // Refreshes the sprites on enable, so they match the current mute and fullscreen state.
        SyncSound();
        SyncFullScreen();
    }

    public void SyncSound() {
        if(soundToggleButton != null) {
            // Each sprite name follows its current state, for example "sound-off" while sound is
            // muted.
            if(!SoundUtils.IsSoundMuted()) {
                SdUtils.SetSpriteName(soundToggleButton.transform, "sound-on");
            } else {
                SdUtils.SetSpriteName(soundToggleButton.transform, "sound-off");
            }
        }

        if(musicToggleButton != null) {
            if(!SoundUtils.IsMusicMuted()) {
                SdUtils.SetSpriteName(musicToggleButton.transform, "music-on");
            } else {
                SdUtils.SetSpriteName(musicToggleButton.transform, "music-off");
            }
        }
    }

    public void SyncFullScreen() {
        if(fullscreenButton != null) {
            if(Utils.IsFullscreen()) {
                // Shows "minimize" while fullscreen and "maximize" otherwise.
                SdUtils.SetSpriteName(fullscreenButton.transform, "minimize");
            } else {
                SdUtils.SetSpriteName(fullscreenButton.transform, "maximize");
            }
        }
    }

    public void DisableLanguages() {
        // This only realigns, so the buttons close up around whichever are currently inactive.
        RealignButtons();
    }

    public void SetPosition(GameObject panel, Vector2 pixelOffset) {
        // Needs a UIAnchor on this object. The menu is anchored to the given panel, shifted by the
        // pixel offset.
        var anchor = GetComponent<UIAnchor>();
        anchor.container = panel;
        anchor.pixelOffset = pixelOffset;
    }
}

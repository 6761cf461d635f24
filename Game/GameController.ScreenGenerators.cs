/*
 * Drives the main menu, the auto score-submit notice, the game-over sequence, the how-to-play and
 * reset-high-scores screens, and the boss-level start as timed step sequences. Each generator
 * holds a GameController and returns a fresh Enumerator. Each MoveNext call runs one step on that
 * controller, then either yields a WaitForSeconds and stores the next step in _state, or ends.
 * Several sequences set CurrentGameMode or clear MenuButtonPressed only after their final wait, so
 * those controller flags change later than the visible work that comes before them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Boo.Lang;

public partial class GameController : MonoBehaviour
{
    internal sealed partial class SetupMainMenuGenerator : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Runs in three timed steps. State 0 does the immediate menu setup. After 0.4 s, state
            /// 2 sets the language label and enters main-menu mode. After another 0.5 s, state 3
            /// reveals VeganMeatsText and ends.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                case 0:
                    // Preferences are loaded before anything else in this step, so later calls
                    // such as updatePlaysLeftText and the language checks can read the stored
                    // values.
                    controller.loadPlayerPrefs();
                    controller.PurchaseNoAdsText.gameObject.SetActive(true);
                    controller.MainMenuMoreLivesText.gameObject.SetActive(true);
                    controller.updatePlaysLeftText();
                    controller.disableAds();
                    controller.ScoringBackground.enabled = false;
                    controller.MainCamera2.enabled = true;
                    controller.enableFields(controller.MainMenuGroup, true);
                    // Only when the game is limited to a single language and that language is
                    // Korean does the main menu group get moved to x = 0; in every other case its
                    // position is left as it is.
                    if (controller.oneLanguageOnly && controller.CurrentLanguageCode == "KO")
                    {
                        menuX = 0;
                        menuPosition = controller.MainMenuGroup.position;
                        menuPosition.x = menuX;
                        controller.MainMenuGroup.position = menuPosition;
                    }
                    // Along with the smoke emitter and the background scrollers, this starts the
                    // looping flame, blink and tail coroutines each time the sequence runs.
                    controller.MainMenuScriptObj.menuVisible(true);
                    controller.playSizzle();
                    controller.MainMenuSmoke.GetComponent<ParticleEmitter>().emit = true;
                    controller.StartCoroutine(controller.flameGrill());
                    controller.StartCoroutine(controller.blinkEyes());
                    controller.StartCoroutine(controller.moveTail());
                    controller.MainCameraScript.curBackground1LeftScript.startMove();
                    controller.MainCameraScript.curBackground1RightScript.startMove();
                    // The music source is created once and kept on the controller. When the
                    // sequence runs again, it reuses the existing source and only restarts it if
                    // it has stopped.
                    if (!controller.MainMenuAudioSource)
                    {
                        controller.MainMenuAudioSource = controller.playAudioClip(controller.MainMenuMusicClip, new Vector3(0, 0, 0), controller.SoundFXVolume, true);
                        controller.MainMenuAudioSource.volume = controller.SoundFXVolume;
                    }
                    if (!controller.MainMenuAudioSource.isPlaying)
                    {
                        controller.MainMenuAudioSource.Play();
                    }
                    return Yield(2, new WaitForSeconds(0.4f));
                case 2:
                    // Plays-left text is refreshed again here, after the 0.4 s wait, and the
                    // times-left label is shown only in the free version.
                    if (controller.isFreeVersion)
                    {
                        controller.updatePlaysLeftText();
                        controller.MainMenuTimesLeftText.enabled = true;
                    }
                    // Maps the current language code to an index and a localized label. The index
                    // runs from EN = 0 through ZH, DE, FR, IT and ES to KO = 6 and JA = 7. For
                    // example, "FR" sets languageCodeSub to 3 and the label to
                    // Language.Get("FRENCH"). A code outside these eight leaves languageCodeSub,
                    // the label and VeganMeatsText as they were.
                    languageCode = controller.CurrentLanguageCode;
                    if (languageCode == "EN")
                    {
                        controller.languageCodeSub = 0;
                        controller.MainMenuLanguageText.text = Language.Get("ENGLISH");
                        controller.VeganMeatsText.text = "Vegan\nMeats";
                        // Only the English branch sets the text colour; the other languages keep
                        // whatever colour the text already has.
                        controller.VeganMeatsText.color = Color.white;
                    }
                    else
                    {
                        if (languageCode == "ZH")
                        {
                            controller.languageCodeSub = 1;
                            controller.MainMenuLanguageText.text = Language.Get("CHINESE");
                            controller.VeganMeatsText.text = "素食肉\n类ç±»";
                        }
                        else
                        {
                            if (languageCode == "DE")
                            {
                                controller.languageCodeSub = 2;
                                controller.MainMenuLanguageText.text = Language.Get("GERMAN");
                                controller.VeganMeatsText.text = "Vegan\nMeats";
                            }
                            else
                            {
                                if (languageCode == "FR")
                                {
                                    controller.languageCodeSub = 3;
                                    controller.MainMenuLanguageText.text = Language.Get("FRENCH");
                                    controller.VeganMeatsText.text = "Vegan\nMeats";
                                }
                                else
                                {
                                    if (languageCode == "IT")
                                    {
                                        controller.languageCodeSub = 4;
                                        controller.MainMenuLanguageText.text = Language.Get("ITALIAN");
                                        controller.VeganMeatsText.text = "Vegan\nCarni";
                                    }
                                    else
                                    {
                                        if (languageCode == "ES")
                                        {
                                            controller.languageCodeSub = 5;
                                            controller.MainMenuLanguageText.text = Language.Get("SPANISH");
                                            controller.VeganMeatsText.text = "Veganos\nCarnes";
                                        }
                                        else
                                        {
                                            if (languageCode == "KO")
                                            {
                                                controller.languageCodeSub = 6;
                                                controller.MainMenuLanguageText.text = Language.Get("KOREAN");
                                                controller.VeganMeatsText.text = "채식\n고기ê¸°";
                                            }
                                            else
                                            {
                                                if (languageCode == "JA")
                                                {
                                                    controller.languageCodeSub = 7;
                                                    controller.MainMenuLanguageText.text = Language.Get("JAPANESE");
                                                    controller.VeganMeatsText.text = "ビーガン\n肉nã\u0083³è\u0082\u0089";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The mode switches to main menu only after the first 0.4 s wait, so during
                    // that wait the previous game mode is still in effect.
                    controller.CurrentGameMode = controller.GMMainMenu;
                    return Yield(3, new WaitForSeconds(0.5f));
                case 3:
                    // The text is activated 0.9 s after the sequence starts. YieldDefault(1) then
                    // moves to state 1, which no case handles, so any later MoveNext returns
                    // false.
                    controller.VeganMeatsText.gameObject.SetActive(true);
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// Shows the automatic score-submission notice. It marks the notice as showing at once, then
    /// brings its group in after a short delay.
    /// </summary>
    [Serializable]
    internal sealed class ShowAutoScoreSubmitMessageGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The controller whose fields and helpers the sequence reads and changes; it is handed on
        /// to every enumerator this generator creates.
        /// </summary>
        internal GameController controller;

        public ShowAutoScoreSubmitMessageGenerator(GameController self_)
        {
            this.controller = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator starting at state 0, so the same generator can be run
        /// again from the beginning.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ShowAutoScoreSubmitMessageGenerator.Enumerator(this.controller);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController controller;

            public Enumerator(GameController self_)
            {
                this.controller = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                case 0:
                    // The flag is raised before the 0.7 s delay, so other code that checks
                    // showingAutoMessage sees the notice as active even before its group appears.
                    this.controller.showingAutoMessage = true;
                    return Yield(2, new WaitForSeconds(0.7f));
                case 2:
                    // The group's fields are enabled before it slides forward, so it is visible
                    // while it moves into place.
                    this.controller.enableFields(this.controller.AutoScoreSubGroup, true);
                    this.controller.slideObject(this.controller.AutoScoreSubGroup, "forward");
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// Dismisses the auto score-submit notice started by ShowAutoScoreSubmitMessageGenerator and
    /// records that it has been shown.
    /// </summary>
    [Serializable]
    internal sealed class SetAutoButtonPressedGenerator : GenericGenerator<WaitForSeconds>
    {
        internal GameController controller;

        public SetAutoButtonPressedGenerator(GameController self_)
        {
            this.controller = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new SetAutoButtonPressedGenerator.Enumerator(this.controller);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController controller;

            public Enumerator(GameController self_)
            {
                this.controller = self_;
            }

            /// <summary>
            /// Reverses the notice in the opposite order from showing it. The group slides back
            /// first, and only after a 1 s wait are its fields disabled and showingAutoMessage
            /// cleared, so the slide is still visible while it runs.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                case 0:
                    this.controller.slideObject(this.controller.AutoScoreSubGroup, "back");
                    // The shown flag is stored as 1 both on the controller and in PlayerPrefs
                    // under the same key. It is saved as a float, so code that reads it back must
                    // use GetFloat.
                    this.controller.ScoreSubmitAutoMessageShown = 1;
                    PlayerPrefs.SetFloat("ScoreSubmitAutoMessageShown", this.controller.ScoreSubmitAutoMessageShown);
                    return Yield(2, new WaitForSeconds(1));
                case 2:
                    this.controller.enableFields(this.controller.AutoScoreSubGroup, false);
                    this.controller.showingAutoMessage = false;
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// Ends a run. It optionally shows a fact cutscene, then resets the scene, plays one of three
    /// banjo clips in turn, fills the game-over panel with the totals and finally switches to
    /// game-over mode.
    /// </summary>
    [Serializable]
    internal sealed class ShowGameOverGenerator : GenericGenerator<WaitForSeconds>
    {
        internal GameController controller;

        public ShowGameOverGenerator(GameController self_)
        {
            this.controller = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ShowGameOverGenerator.Enumerator(this.controller);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController controller;

            public Enumerator(GameController self_)
            {
                this.controller = self_;
            }

            /// <summary>
            /// There are two timing paths. With ShowFacts at 0, it waits 1.5 s and jumps straight
            /// to state 4. Otherwise it shows a fact for 5 s (state 2), then waits 1 s more (state
            /// 3). Both paths then share the reset step, wait 1.5 s before entering game-over mode
            /// (state 5) and wait 1 s before clearing MenuButtonPressed (state 6). With facts, that
            /// comes to 5 + 1 + 1.5 + 1 = 8.5 s in total; without facts it is 1.5 + 1.5 + 1 = 4 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                case 0:
                    this.controller.disableAds();
                    // The dark background is moved to the camera's current height, so it lines up
                    // with the view wherever the camera has climbed to during play.
                    float cameraHeight = this.controller.MainCameraTransform.position.y;
                    Vector3 backgroundPosition = this.controller.DarkBackgroundTransform.position;
                    backgroundPosition.y = cameraHeight;
                    this.controller.DarkBackgroundTransform.position = backgroundPosition;
                    this.controller.fadeBackgroundMaterial(this.controller.DarkBackgroundTransform, false, 0);
                    this.controller.VeganMeatsText.gameObject.SetActive(false);
                    // When facts are turned off, the cutscene is skipped entirely and the
                    // enumerator jumps past state 2 to state 4.
                    if (this.controller.ShowFacts == 0)
                    {
                        this.controller.fadeBackgroundMaterial(this.controller.DarkBackgroundTransform, false, 0);
                        this.controller.fadeBackground(this.controller.DarkBackgroundTexture, false, "GUITexture");
                        return Yield(4, new WaitForSeconds(1.5f));
                    }
                    this.controller.fadeBackground(this.controller.DarkBackgroundTexture, false, "GUITexture");
                    // The texture's alpha is forced to 1 and the texture enabled before the fade
                    // call with true, so that fade starts from a fully opaque texture.
                    Color backgroundColor = this.controller.DarkBackgroundTexture.GetComponent<GUITexture>().color;
                    backgroundColor.a = 1;
                    this.controller.DarkBackgroundTexture.GetComponent<GUITexture>().color = backgroundColor;
                    this.controller.DarkBackgroundTexture.enabled = true;
                    this.controller.fadeBackground(this.controller.DarkBackgroundTexture, true, "GUITexture");
                    // The cutscene group is moved to x = 0 and its fields enabled after getCowFact
                    // runs, so the fact is chosen before the group is shown.
                    Vector3 cutscenePosition = this.controller.CutsceneGroup.position;
                    cutscenePosition.x = 0;
                    this.controller.CutsceneGroup.position = cutscenePosition;
                    this.controller.getCowFact();
                    this.controller.enableFields(this.controller.CutsceneGroup, true);
                    return Yield(2, new WaitForSeconds(5));
                case 2:
                    this.controller.fadeBackground(this.controller.DarkBackgroundTexture, false, "GUITexture");
                    return Yield(3, new WaitForSeconds(1));
                case 3:
                case 4:
                    // States 3 and 4 share this code: the fact path arrives through state 3 and
                    // the no-facts path through state 4.
                    this.controller.resetObjects();
                    this.controller.fadeBackground(this.controller.DarkBackgroundTexture, true, "GUITexture");
                    this.controller.fadeBackgroundMaterial(this.controller.DarkBackgroundTransform, true, 0);
                    // Only the fact path moved the cutscene group into view, so only that path
                    // moves it back out to x = 50 and disables its fields.
                    if (this.controller.ShowFacts != 0)
                    {
                        Vector3 hiddenCutscenePosition = this.controller.CutsceneGroup.position;
                        hiddenCutscenePosition.x = 50;
                        this.controller.CutsceneGroup.position = hiddenCutscenePosition;
                        this.controller.enableFields(this.controller.CutsceneGroup, false);
                    }
                    // BanjoCtr cycles 1, 2, 3. For example, 3 becomes 4, is wrapped back to 1 and
                    // plays Banjo1. A starting value of 0 also gives 1 on the first game over.
                    this.controller.BanjoCtr = this.controller.BanjoCtr + 1;
                    if (this.controller.BanjoCtr > 3)
                    {
                        this.controller.BanjoCtr = 1;
                    }
                    if (this.controller.BanjoCtr == 1)
                    {
                        this.controller.playAudioClip(this.controller.Banjo1, Vector3.zero, this.controller.SoundFXVolume, false);
                    }
                    if (this.controller.BanjoCtr == 2)
                    {
                        this.controller.playAudioClip(this.controller.Banjo2, Vector3.zero, this.controller.SoundFXVolume, false);
                    }
                    if (this.controller.BanjoCtr == 3)
                    {
                        this.controller.playAudioClip(this.controller.Banjo3, Vector3.zero, this.controller.SoundFXVolume, false);
                    }
                    // Hides the in-game labels, scoring background and buttons before the
                    // game-over group is shown in their place.
                    this.controller.GuiSavesText1.enabled = false;
                    this.controller.GuiScoreText.enabled = false;
                    this.controller.GuiHeightText.enabled = false;
                    this.controller.GuiMessagingText.enabled = false;
                    this.controller.ScoringBackground.enabled = false;
                    this.controller.GamePauseButton.enabled = false;
                    this.controller.HowToPlayButton.enabled = false;
                    this.controller.enableFields(this.controller.GameOverGroup, true);
                    // The paid version hides the plays-left and "more plays" labels; the free
                    // version keeps them.
                    if (!this.controller.isFreeVersion)
                    {
                        this.controller.GameOverTimesLeft.enabled = false;
                        this.controller.GameOverTimesLeft2.enabled = false;
                        this.controller.GameOverPostYourScoreMorePlays.enabled = false;
                    }
                    Vector3 gameOverPosition = this.controller.GameOverGroup.position;
                    gameOverPosition.x = 0;
                    this.controller.GameOverGroup.position = gameOverPosition;
                    // The panel shows the run totals and the stored player name. These must
                    // already be final when this step runs, 1.5 s or 6 s after the sequence
                    // starts.
                    this.controller.GameOverTextScore.text = this.controller.TotalScore.ToString();
                    this.controller.GameOverTextHeight.text = this.controller.TotalHeight.ToString();
                    this.controller.GameOverTextSaves.text = this.controller.TotalSaves.ToString();
                    this.controller.GameOverTextBounces.text = this.controller.TotalBounces.ToString();
                    this.controller.GameOverNameEntry.text = this.controller.PlayerName;
                    return Yield(5, new WaitForSeconds(1.5f));
                case 5:
                    // The mode in effect before game over is saved in HoldCurrentGameMode before
                    // CurrentGameMode is overwritten, so it can be read afterwards.
                    this.controller.HoldCurrentGameMode = this.controller.CurrentGameMode;
                    this.controller.CurrentGameMode = this.controller.GMGameOver;
                    this.controller.MainCameraScript.pauseBackgrounds();
                    return Yield(6, new WaitForSeconds(1));
                case 6:
                    // Cleared one second after game-over mode starts, so for that second
                    // MenuButtonPressed stays as it was.
                    this.controller.MenuButtonPressed = false;
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// Opens the how-to-play screen from gameplay or from the main menu. The mode the player came
    /// from is kept in HoldHowToPlayMode.
    /// </summary>
    [Serializable]
    internal sealed class ShowHowToPlayGenerator : GenericGenerator<WaitForSeconds>
    {
        internal GameController controller;

        public ShowHowToPlayGenerator(GameController self_)
        {
            this.controller = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ShowHowToPlayGenerator.Enumerator(this.controller);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController controller;

            public Enumerator(GameController self_)
            {
                this.controller = self_;
            }

            /// <summary>
            /// Case 0 prepares for the mode the player came from. During play, it pauses and shows
            /// the screen at once. From the main menu, it waits 0.8 s in case 2 first. From any
            /// other mode, it shows the screen at once. The code after the switch is reached
            /// through the breaks in cases 0 and 2. It shows the group, enters how-to-play mode and
            /// waits 2 s, and case 3 then finishes.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                case 0:
                    this.controller.VeganMeatsText.gameObject.SetActive(false);
                    this.controller.HoldHowToPlayMode = this.controller.CurrentGameMode;
                    this.controller.PurchaseNoAds.gameObject.SetActive(false);
                    this.controller.MainMenuMoreLives.gameObject.SetActive(false);
                    this.controller.PurchaseNoAdsText.gameObject.SetActive(false);
                    this.controller.MainMenuMoreLivesText.gameObject.SetActive(false);
                    // During play, the screen can only open while PauseCtr is non-zero. At zero, a
                    // message says the limit of 3 stops has been reached, and the enumerator ends
                    // without showing the screen.
                    if (this.controller.HoldHowToPlayMode == this.controller.GMSaveBetsy)
                    {
                        if (this.controller.PauseCtr == 0)
                        {
                            this.controller.StartCoroutine(this.controller.flashMessage("You have already stopped the...", "game the maximum of 3 times.", false, false));
                            return false;
                        }
                        this.controller.StartCoroutine(this.controller.pauseGame(false));
                        // The player's rigidbody is made kinematic so physics stops moving it
                        // while the game is paused behind the screen.
                        this.controller.ThePlayer.GetComponent<Rigidbody>().isKinematic = true;
                        this.controller.fadeBackground(this.controller.DarkBackgroundTexture, false, "GUITexture");
                    }
                    if (this.controller.HoldHowToPlayMode == this.controller.GMMainMenu)
                    {
                        // From the main menu, the sizzle is stopped and the how-to-play button
                        // disabled before the 0.8 s wait; the menu itself is only disabled in
                        // state 2, after that wait.
                        this.controller.StartCoroutine(this.controller.stopSizzle(true));
                        this.controller.HowToPlayButton.enabled = false;
                        this.controller.fadeBackgroundMaterial(this.controller.DarkBackgroundTransform, false, 0);
                        return Yield(2, new WaitForSeconds(0.8f));
                    }
                    break;
                case 2:
                    this.controller.fadeBackground(this.controller.DarkBackgroundTexture, false, "GUITexture");
                    this.controller.disableMainMenu();
                    break;
                case 3:
                    // Time is frozen only after the 2 s wait. WaitForSeconds counts scaled time,
                    // so setting timeScale to 0 earlier would keep that wait from ever finishing.
                    if (this.controller.HoldHowToPlayMode == this.controller.GMSaveBetsy)
                    {
                        Time.timeScale = 0;
                    }
                    this.controller.MenuButtonPressed = false;
                    YieldDefault(1);
                    return false;
                default:
                    return false;
                }
                // Shared by case 0, when the player came from gameplay or from a mode other than
                // the main menu, and by case 2, when the player came from the main menu.
                this.controller.enableFields(this.controller.HowToPlayGroup, true);
                this.controller.slideObject(this.controller.HowToPlayGroup, "forward");
                this.controller.CurrentGameMode = this.controller.GMHowToPlay;
                return Yield(3, new WaitForSeconds(2));
            }
        }
    }
    /// <summary>
    /// Shows the reset-high-scores prompt. It enables and slides in the group, dims the view and
    /// enters the reset-high-scores mode.
    /// </summary>
    [Serializable]
    internal sealed class ShowResetHighScoresGenerator : GenericGenerator<WaitForSeconds>
    {
        internal GameController controller;

        public ShowResetHighScoresGenerator(GameController self_)
        {
            this.controller = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ShowResetHighScoresGenerator.Enumerator(this.controller);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController controller;

            public Enumerator(GameController self_)
            {
                this.controller = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                case 0:
                    // Fields are enabled before the slide so the group is visible while it moves
                    // in, and the mode changes in the same step, at the start of the sequence.
                    this.controller.enableFields(this.controller.ResetHighScoresGroup, true);
                    this.controller.fadeBackground(this.controller.DarkBackgroundTexture, false, "GUITexture");
                    this.controller.slideObject(this.controller.ResetHighScoresGroup, "forward");
                    this.controller.CurrentGameMode = this.controller.GMResetHighScores;
                    return Yield(2, new WaitForSeconds(1));
                case 2:
                    // MenuButtonPressed stays as it was for one second after the prompt opens.
                    this.controller.MenuButtonPressed = false;
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// Switches play into the boss level. It stops the player's vertical motion, changes its look
    /// and makes platforms non-bouncy at once, and marks the level as active two seconds later.
    /// </summary>
    [Serializable]
    internal sealed class StartBossLevelGenerator : GenericGenerator<WaitForSeconds>
    {
        internal GameController controller;

        public StartBossLevelGenerator(GameController self_)
        {
            this.controller = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new StartBossLevelGenerator.Enumerator(this.controller);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController controller;
            
            public Enumerator(GameController self_)
            {
                this.controller = self_;
            }
            
            public override bool MoveNext()
            {
                switch (_state)
                {
                case 0:
                    // Only the vertical velocity is zeroed; horizontal motion is kept.
                    Vector3 playerVelocity = this.controller.ThePlayerRigidbody.velocity;
                    playerVelocity.y = 0;
                    this.controller.ThePlayerRigidbody.velocity = playerVelocity;
                    this.controller.ThePlayerScript.clearExtras();
                    // For the 2 s between this step and state 2, BossLevelStarted is true while
                    // AmInBossLevel is not yet set, so code can tell the lead-in apart from the
                    // active boss level.
                    this.controller.BossLevelStarted = true;
                    // The player's renderer material is replaced with the playerShooting material
                    // taken from the player script.
                    this.controller.ThePlayerScript.playerImage.GetComponent<Renderer>().material = this.controller.ThePlayerScript.playerShooting;
                    this.controller.setPlatformsToNoBounce();
                    return Yield(2, new WaitForSeconds(2));
                case 2:
                    this.controller.AmInBossLevel = true;
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
}

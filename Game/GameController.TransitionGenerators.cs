public partial class GameController : UnityEngine.MonoBehaviour
{
    internal sealed partial class CloseMainMenuAndPlaySaveBetsyGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The controller whose fields and methods every step reads and changes; the enumerator
        /// keeps no other game state of its own.
        /// </summary>
        internal GameController self;
        public CloseMainMenuAndPlaySaveBetsyGenerator(GameController self_)
        {
            self = self_;
        }
        /// <summary>
        /// Each call builds a fresh Enumerator from the stored controller, so every enumeration
        /// starts again at the first step instead of sharing progress with an earlier one.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            /// <summary>
            /// Each call runs one step and returns true with a WaitForSeconds as Current, or
            /// returns false to finish. When driven as a Unity coroutine, Unity waits that many
            /// seconds of scaled time before it calls again.
            /// </summary>
            public override bool MoveNext()
            {
                // Any _state other than 1–4 falls to default, which is the first step. Yield(n,
                // wait) stores n so the next call resumes at case n, and state 1 means finished.
                switch (_state)
                {
                    default:
                        {
                            // The plays-left text is refreshed before the menu widgets are hidden.
                            self.updatePlaysLeftText();
                            self.VeganMeatsText.gameObject.SetActive(false);
                            self.HowToPlayButton.gameObject.SetActive(false);
                            self.PurchaseNoAds.gameObject.SetActive(false);
                            self.MainMenuMoreLives.gameObject.SetActive(false);
                            self.PurchaseNoAdsText.gameObject.SetActive(false);
                            self.MainMenuMoreLivesText.gameObject.SetActive(false);
                            // stopSizzle runs as its own coroutine, so this sequence does not wait
                            // for it to finish.
                            self.StartCoroutine_Auto(self.stopSizzle(true));
                            self.MainMenuAudioSource.Pause();
                            self.MainMenuSmoke.GetComponent<UnityEngine.ParticleEmitter>().emit = false;
                            // The mode switches to save-Betsy in the first step, before any wait,
                            // so code that checks CurrentGameMode sees the new mode 2.1 s before
                            // startNewGame is started.
                            self.CurrentGameMode = self.GMSaveBetsy;
                            // DarkBackgroundTransform is called here with false and again in step
                            // 3 with true; the pause between the two calls is 0.8 + 0.3 = 1.1 s.
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, false, 0);
                            return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 2:
                        {
                            // In the free version the times-left text is hidden here. The two
                            // return-to-menu sequences below turn it back on.
                            if (self.isFreeVersion) self.MainMenuTimesLeftText.enabled = false;
                            self.fadeBackground(self.DarkBackgroundTexture, false, "GUITexture");
                            return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                        }
                    case 3:
                        {
                            // The main menu is disabled only in step 3, after both background
                            // calls with false have run.
                            self.disableMainMenu();
                            // The bottom background renderer is turned on before the new game
                            // starts. The calibration sequence does the same before its own
                            // startNewGame.
                            self.MainCameraScript.curBackgroundBottomRenderer.enabled = true;
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, true, 0);
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            // startNewGame runs as a separate coroutine. This sequence keeps going
                            // on its own and only waits 1 s before its final step.
                            self.StartCoroutine_Auto(self.startNewGame());
                            return Yield(4, new UnityEngine.WaitForSeconds(1f));
                        }
                    case 4:
                        {
                            // MenuButtonPressed stays set until here, 0.8 + 0.3 + 1 = 2.1 s after
                            // the sequence began.
                            self.MenuButtonPressed = false;
                            // Moves to state 1 and then returns false, so this call and any later
                            // call end the enumeration.
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CloseMainMenuAndShowHighScoresGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CloseMainMenuAndShowHighScoresGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self.VeganMeatsText.gameObject.SetActive(false);
                            // Unlike the save-Betsy sequence, this one disables the how-to-play
                            // button component instead of deactivating its GameObject.
                            self.HowToPlayButton.enabled = false;
                            self.StartCoroutine_Auto(self.stopSizzle(true));
                            self.MainMenuSmoke.GetComponent<UnityEngine.ParticleEmitter>().emit = false;
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, false, 0);
                            return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 2:
                        {
                            self.fadeBackground(self.DarkBackgroundTexture, false, "GUITexture");
                            return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                        }
                    case 3:
                        {
                            self.disableMainMenu();
                            // High scores are shown before CurrentGameMode changes, and both
                            // happen in the same step, so no frame runs between them.
                            self.showHighScores("SaveBetsy");
                            self.CurrentGameMode = self.GMHighScores;
                            // MenuButtonPressed is cleared 1.1 s after the sequence began, with no
                            // wait after the last step.
                            self.MenuButtonPressed = false;
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CloseMainMenuAndShowOptionsGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CloseMainMenuAndShowOptionsGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Scratch values for step 3 only: the new x and a copy of the group position.
            /// </summary>
            internal int optionsX;
            internal UnityEngine.Vector3 optionsPosition;
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self.VeganMeatsText.gameObject.SetActive(false);
                            self.HowToPlayButton.enabled = false;
                            self.StartCoroutine_Auto(self.stopSizzle(true));
                            self.MainMenuSmoke.GetComponent<UnityEngine.ParticleEmitter>().emit = false;
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, false, 0);
                            return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 2:
                        {
                            self.fadeBackground(self.DarkBackgroundTexture, false, "GUITexture");
                            return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                        }
                    case 3:
                        {
                            self.disableMainMenu();
                            // The int 0 is widened to float when stored in the Vector3's x.
                            optionsX = 0;
                            // Transform.position returns a copy of the Vector3, so the code
                            // changes x on a local copy and assigns the whole vector back. Setting
                            // x on the property result directly would not move the group.
                            optionsPosition = self.OptionsGroup.position;
                            optionsPosition.x = optionsX;
                            self.OptionsGroup.position = optionsPosition;
                            self.showOptionsButtons();
                            self.CurrentGameMode = self.GMOptions;
                            self.MenuButtonPressed = false;
                            // The fields are enabled before the name entry is filled, and the name
                            // is copied from PlayerName each time the panel opens.
                            self.enableFields(self.OptionsGroup, true);
                            self.OptionsNameEntry.text = self.PlayerName;
                            // Unlike the save-Betsy sequence, both background calls with true
                            // happen in the same final step, with no wait after them.
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, true, 0);
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CloseOptionsAndDisplayMainMenuGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CloseOptionsAndDisplayMainMenuGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Scratch values for step 2: the target x and position copy for each of the two
            /// groups.
            /// </summary>
            internal int mainMenuX;
            internal UnityEngine.Vector3 mainMenuPosition;
            internal int optionsX;
            internal UnityEngine.Vector3 optionsPosition;
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, false, 0);
                            self.fadeBackground(self.DarkBackgroundTexture, false, "GUITexture");
                            return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 2:
                        {
                            // Turns the times-left text back on; the save-Betsy start turned it
                            // off in the free version.
                            if (self.isFreeVersion) self.MainMenuTimesLeftText.enabled = true;
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            self.CurrentGameMode = self.GMMainMenu;
                            mainMenuX = 0;
                            mainMenuPosition = self.MainMenuGroup.position;
                            mainMenuPosition.x = mainMenuX;
                            self.MainMenuGroup.position = mainMenuPosition;
                            // setupMainMenu runs as its own coroutine, started before the menu
                            // fields are enabled.
                            self.StartCoroutine_Auto(self.setupMainMenu(true));
                            self.enableFields(self.MainMenuGroup, true);
                            // The options fields are disabled before the group is moved to x = 10,
                            // so the panel leaves with its inputs already off.
                            self.enableFields(self.OptionsGroup, false);
                            // The options group goes to x = 10 while the main menu is set to x =
                            // 0. Only the x coordinate changes, and y and z keep their current
                            // values.
                            optionsX = 10;
                            optionsPosition = self.OptionsGroup.position;
                            optionsPosition.x = optionsX;
                            self.OptionsGroup.position = optionsPosition;
                            // The press flag is cleared 0.8 s in, before the final 0.8 s wait, so
                            // a new menu press can register while the last background step is
                            // still pending.
                            self.MenuButtonPressed = false;
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            return Yield(3, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 3:
                        {
                            // The DarkBackgroundTransform call with true comes 1.6 s after the one
                            // with false at the start.
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, true, 0);
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CloseMainMenuAndShowLanguageSelectGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CloseMainMenuAndShowLanguageSelectGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Scratch values used only in step 3 to rewrite the language group's position.
            /// </summary>
            internal int languageX;
            internal UnityEngine.Vector3 languagePosition;
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self.PurchaseNoAdsText.gameObject.SetActive(false);
                            self.MainMenuMoreLivesText.gameObject.SetActive(false);
                            self.VeganMeatsText.gameObject.SetActive(false);
                            self.HowToPlayButton.enabled = false;
                            self.StartCoroutine_Auto(self.stopSizzle(true));
                            self.MainMenuSmoke.GetComponent<UnityEngine.ParticleEmitter>().emit = false;
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, false, 0);
                            return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 2:
                        {
                            self.fadeBackground(self.DarkBackgroundTexture, false, "GUITexture");
                            return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                        }
                    case 3:
                        {
                            self.disableMainMenu();
                            languageX = 0;
                            // Read, change and write back, because position returns a copy; y and
                            // z stay as they were.
                            languagePosition = self.LanguageSelectGroup.position;
                            languagePosition.x = languageX;
                            self.LanguageSelectGroup.position = languagePosition;
                            self.CurrentGameMode = self.GMLanguageSelect;
                            self.MenuButtonPressed = false;
                            self.enableFields(self.LanguageSelectGroup, true);
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, true, 0);
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CloseLanguageSelectAndDisplayMainMenuGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CloseLanguageSelectAndDisplayMainMenuGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int mainMenuX;
            internal UnityEngine.Vector3 mainMenuPosition;
            internal int languageX;
            internal UnityEngine.Vector3 languagePosition;
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, false, 0);
                            self.fadeBackground(self.DarkBackgroundTexture, false, "GUITexture");
                            return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 2:
                        {
                            if (self.isFreeVersion) self.MainMenuTimesLeftText.enabled = true;
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            self.CurrentGameMode = self.GMMainMenu;
                            mainMenuX = 0;
                            mainMenuPosition = self.MainMenuGroup.position;
                            mainMenuPosition.x = mainMenuX;
                            self.MainMenuGroup.position = mainMenuPosition;
                            self.StartCoroutine_Auto(self.setupMainMenu(true));
                            self.enableFields(self.MainMenuGroup, true);
                            // The language fields are disabled in the same step that moves the
                            // group to x = 10.
                            self.enableFields(self.LanguageSelectGroup, false);
                            languageX = 10;
                            languagePosition = self.LanguageSelectGroup.position;
                            languagePosition.x = languageX;
                            self.LanguageSelectGroup.position = languagePosition;
                            self.MenuButtonPressed = false;
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            return Yield(3, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 3:
                        {
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, true, 0);
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CloseOptionsAndDisplayCalibrationGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CloseOptionsAndDisplayCalibrationGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Scratch values for step 2: target x and position copy for the calibration and
            /// options groups.
            /// </summary>
            internal int calibrationX;
            internal UnityEngine.Vector3 calibrationPosition;
            internal int optionsX;
            internal UnityEngine.Vector3 optionsPosition;
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, false, 0);
                            self.fadeBackground(self.DarkBackgroundTexture, false, "GUITexture");
                            return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                        }
                    case 2:
                        {
                            // The mode becomes calibration in the same step that starts the game.
                            self.CurrentGameMode = self.GMCalibration;
                            calibrationX = 0;
                            calibrationPosition = self.CalibrationGroup.position;
                            calibrationPosition.x = calibrationX;
                            self.CalibrationGroup.position = calibrationPosition;
                            self.MainCameraScript.curBackgroundBottomRenderer.enabled = true;
                            self.fadeBackgroundMaterial(self.DarkBackgroundTransform, true, 0);
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            // The flag is set before startNewGame is handed to StartCoroutine.
                            // Unity runs a started coroutine right away up to its first yield, so
                            // that code already sees calibratingPlayer as true.
                            self.calibratingPlayer = true;
                            self.StartCoroutine_Auto(self.startNewGame());
                            self.enableFields(self.CalibrationGroup, true);
                            self.enableFields(self.OptionsGroup, false);
                            // Options slide to x = 10 as in the return-to-menu sequences, with
                            // their fields disabled first.
                            optionsX = 10;
                            optionsPosition = self.OptionsGroup.position;
                            optionsPosition.x = optionsX;
                            self.OptionsGroup.position = optionsPosition;
                            self.MenuButtonPressed = false;
                            return Yield(3, new UnityEngine.WaitForSeconds(1f));
                        }
                    case 3:
                        {
                            // GameStarted turns true only 1 s after startNewGame began, giving 0.8
                            // + 1 = 1.8 s from the start of this sequence.
                            self.GameStarted = true;
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CloseResetHighScoresGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CloseResetHighScoresGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            // The dialog's fields stay enabled through the 1 s slide and are
                            // disabled only afterward.
                            self.slideObject(self.ResetHighScoresGroup, "back");
                            self.fadeBackground(self.DarkBackgroundTexture, true, "GUITexture");
                            return Yield(2, new UnityEngine.WaitForSeconds(1f));
                        }
                    case 2:
                        {
                            // The mode goes back to options only after the wait, so for that
                            // second the game is still in the dialog's mode.
                            self.CurrentGameMode = self.GMOptions;
                            self.enableFields(self.ResetHighScoresGroup, false);
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class ContinueAfterBossLevelGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public ContinueAfterBossLevelGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Scratch values for step 2: the bounce speed and a copy of the player velocity.
            /// </summary>
            internal int bounceSpeed;
            internal UnityEngine.Vector3 playerVelocity;
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            // Gameplay is suspended for the whole 2 s wait and resumed at the end
                            // of step 2.
                            self.GamePlayIsSuspended = true;
                            return Yield(2, new UnityEngine.WaitForSeconds(2f));
                        }
                    case 2:
                        {
                            // The height reached is stored as completed before both boss-level
                            // flags are cleared.
                            self.CompletedBossLevelHeight = self.BossLevelHeight;
                            self.AmInBossLevel = false;
                            self.BossLevelStarted = false;
                            // The right-facing material and playerLookingRight are set together so
                            // the image and the flag agree.
                            self.ThePlayerScript.playerImage.GetComponent<UnityEngine.Renderer>().material = self.ThePlayerScript.playerRight;
                            self.ThePlayerScript.playerLookingRight = true;
                            // Collisions are off when the bounce starts; this sequence never turns
                            // them back on.
                            self.ThePlayerScript.canCollide = false;
                            // Only y is replaced. For example, a velocity of (2, -5, 0) becomes
                            // (2, 16, 0), so horizontal motion is kept. It is read, changed and
                            // written back because velocity returns a copy.
                            bounceSpeed = 16;
                            playerVelocity = self.ThePlayerRigidbody.velocity;
                            playerVelocity.y = bounceSpeed;
                            self.ThePlayerRigidbody.velocity = playerVelocity;
                            self.playBounce();
                            self.GamePlayIsSuspended = false;
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CowJumpOverMoonGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameController self;
        public CowJumpOverMoonGenerator(GameController self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Kept as a field because it is saved in the first step and used again three waits
            /// later, when the player is released.
            /// </summary>
            internal UnityEngine.Vector3 savedVelocity;
            /// <summary>
            /// The remaining fields are scratch values that set the jumper's start height and its
            /// two velocity components.
            /// </summary>
            internal float jumperHeight;
            internal UnityEngine.Vector3 jumperPosition;
            internal int jumperSpeedX;
            internal UnityEngine.Vector3 horizontalVelocity;
            internal float jumperSpeedY;
            internal UnityEngine.Vector3 verticalVelocity;
            internal GameController self;
            public Enumerator(GameController self_)
            {
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            savedVelocity = default(UnityEngine.Vector3);
                            // If the player is not active, the sequence ends at once with no wait
                            // and nothing changed.
                            if (!self.ThePlayerScript.isActive)
                            {
                                YieldDefault(1);
                                break;
                            }
                            // The velocity is read before isKinematic is set, because that freezes
                            // the body and the value must be restored later.
                            savedVelocity = self.ThePlayer.GetComponent<UnityEngine.Rigidbody>().velocity;
                            self.ThePlayer.GetComponent<UnityEngine.Rigidbody>().isKinematic = true;
                            self.TheMoonJumperImage.GetComponent<UnityEngine.Renderer>().enabled = true;
                            // The jumper starts 2.7 units above the camera's current height. For
                            // example, a height of 10 gives y = 12.7.
                            jumperHeight = self.MainCameraScript.currentHeight + 2.7f;
                            jumperPosition = self.TheMoonJumper.position;
                            jumperPosition.y = jumperHeight;
                            self.TheMoonJumper.position = jumperPosition;
                            // The jumper is made non-kinematic before its velocity is set, so
                            // physics moves it.
                            self.TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().isKinematic = false;
                            jumperSpeedX = -3;
                            // Two read-change-write passes set x = -3 and then y = 5.2. The second
                            // pass reads back the x just written, so with a starting velocity of
                            // (0, 0, 0) the result is (-3, 5.2, 0).
                            horizontalVelocity = self.TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity;
                            horizontalVelocity.x = jumperSpeedX;
                            self.TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity = horizontalVelocity;
                            jumperSpeedY = 5.2f;
                            verticalVelocity = self.TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity;
                            verticalVelocity.y = jumperSpeedY;
                            self.TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity = verticalVelocity;
                            self.playAudioClip(self.CowOverMoon, UnityEngine.Vector3.zero, self.SoundFXVolume, false);
                            return Yield(2, new UnityEngine.WaitForSeconds(1f));
                        }
                    case 2:
                        {
                            self.playWingFlap();
                            // The effect uses the jumper's position as it is after 1 s of flight,
                            // so it must be read before the next line moves the jumper back to
                            // MoonJumperStartPos.
                            self.StartCoroutine_Auto(self.playDisintegrateEffect(self.TheMoonJumper.position));
                            self.TheMoonJumper.position = self.MoonJumperStartPos;
                            // The jumper is made kinematic and hidden again, ready for the next
                            // run from its start position.
                            self.TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().isKinematic = true;
                            self.TheMoonJumperImage.GetComponent<UnityEngine.Renderer>().enabled = false;
                            // FlashingMessage is cleared 0.3 s before flashMessage is started.
                            self.FlashingMessage = false;
                            return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                        }
                    case 3:
                        {
                            // The message text comes from the localized "WHAT_WAS_THAT" entry, and
                            // an empty string is passed as the second text.
                            self.StartCoroutine_Auto(self.flashMessage(Language.Get("WHAT_WAS_THAT"), string.Empty, false, true));
                            return Yield(4, new UnityEngine.WaitForSeconds(3f));
                        }
                    case 4:
                        {
                            // A full garbage collection is forced while the player is still
                            // frozen, just before play resumes.
                            System.GC.Collect();
                            self.ThePlayer.GetComponent<UnityEngine.Rigidbody>().isKinematic = false;
                            // Any saved upward speed below 1 is raised to 1.5, so the player never
                            // resumes falling or hovering. For example, a saved y of -4 becomes
                            // 1.5 and a saved y of 3 is kept. The negated >= also replaces NaN.
                            if (!(savedVelocity.y >= 1)) savedVelocity.y = 1.5f;
                            self.ThePlayer.GetComponent<UnityEngine.Rigidbody>().velocity = savedVelocity;
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CowHitButcherGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The constructor arguments are kept here and passed to each new enumerator.
        /// </summary>
        internal ButcherScript butcherScript;
        internal UnityEngine.Vector3 zoomPos;
        internal GameController self;
        public CowHitButcherGenerator(ButcherScript butcherScript, UnityEngine.Vector3 zoomPos, GameController self_)
        {
            this.butcherScript = butcherScript;
            this.zoomPos = zoomPos;
            self = self_;
        }
        /// <summary>
        /// Each enumerator gets its own copy of zoomPos because Vector3 is a struct. The change to
        /// z below does not alter the generator's stored value.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(butcherScript, zoomPos, self);
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Scratch values used to shift the player from the butcher's position.
            /// </summary>
            internal float offsetX;
            internal UnityEngine.Vector3 shiftedPosition;
            internal float offsetY;
            internal UnityEngine.Vector3 loweredPosition;
            internal ButcherScript butcherScript;
            internal UnityEngine.Vector3 zoomPos;
            internal GameController self;
            public Enumerator(ButcherScript butcherScript, UnityEngine.Vector3 zoomPos, GameController self_)
            {
                this.butcherScript = butcherScript;
                this.zoomPos = zoomPos;
                self = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            // When CowDoesNotStop is set, the cow bounces instead and MoveNext
                            // returns false on the first call, so none of the death steps run.
                            if (self.CowDoesNotStop)
                            {
                                self.BounceCow();
                                break;
                            }
                            self.GamePauseButton.enabled = false;
                            self.HowToPlayButton.enabled = false;
                            // The butcher death count goes up as soon as the hit is handled,
                            // before any wait.
                            self.SBTotalDeathsByButcher = self.SBTotalDeathsByButcher + 1;
                            self.StartCoroutine_Auto(self.stopLoopingAudio(true));
                            self.CauseOfDeath = WaysToDie.Butcher;
                            self.ThePlayerScript.canCollide = false;
                            self.ThePlayerScript.isActive = false;
                            self.MainCameraScript.doNotFollowPlayer = true;
                            // The zoom depth is 3 plus the camera size modifier. For example, a
                            // modifier of 0.5 gives z = 3.5. The camera was told not to follow the
                            // player just before this.
                            zoomPos.z = 3 + self.camSizeModifier;
                            self.MainCameraScript.zoomCamera(zoomPos);
                            // The player is made kinematic before being moved, so physics does not
                            // move it away from the butcher during the sequence.
                            self.ThePlayerRigidbody.isKinematic = true;
                            // The player is placed at the butcher, then moved 0.7 right and 0.8
                            // down. For example, a butcher at (2, 5, 0) puts the player at (2.7,
                            // 4.2, 0). Each axis is a separate read-change-write because position
                            // returns a copy.
                            self.ThePlayer.position = butcherScript.myTransform.position;
                            offsetX = self.ThePlayer.position.x + 0.7f;
                            shiftedPosition = self.ThePlayer.position;
                            shiftedPosition.x = offsetX;
                            self.ThePlayer.position = shiftedPosition;
                            offsetY = self.ThePlayer.position.y - 0.8f;
                            loweredPosition = self.ThePlayer.position;
                            loweredPosition.y = offsetY;
                            self.ThePlayer.position = loweredPosition;
                            self.playAudioClip(self.MooScreechAudio, new UnityEngine.Vector3(0, 0, 0), self.SoundFXVolume, false);
                            // isChopping is set before chopCow starts, so that coroutine sees it
                            // as true. chopCow and playButcherChops run alongside this sequence.
                            butcherScript.isChopping = true;
                            self.StartCoroutine_Auto(butcherScript.chopCow());
                            self.StartCoroutine_Auto(self.playButcherChops());
                            return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                        }
                    case 2:
                        {
                            // This step only adds another 1 s, so step 3 runs 1.5 s after the hit.
                            return Yield(3, new UnityEngine.WaitForSeconds(1f));
                        }
                    case 3:
                        {
                            // The player is moved to (50, 0, 0) in the same step that turns on the
                            // chop effect and the meat renderer.
                            self.ThePlayerScript.thePlayer.position = new UnityEngine.Vector3(50, 0, 0);
                            butcherScript.cowChopEffect(true);
                            butcherScript.meatRenderer.enabled = true;
                            return Yield(4, new UnityEngine.WaitForSeconds(1f));
                        }
                    case 4:
                        {
                            self.playAudioClip(self.ButcherSighted, new UnityEngine.Vector3(0, 0, 0), self.SoundFXVolume, false);
                            // The chop effect is turned off and isChopping is cleared 1 s later.
                            // Step 5 does the same again just before the game ends.
                            butcherScript.cowChopEffect(false);
                            butcherScript.isChopping = false;
                            return Yield(5, new UnityEngine.WaitForSeconds(1f));
                        }
                    case 5:
                        {
                            // fadeToGameOver runs as its own coroutine. gameIsOver and the player
                            // deactivation run right after it in the same step, 4.5 s after the
                            // hit.
                            self.StartCoroutine_Auto(self.fadeToGameOver());
                            self.gameIsOver(false);
                            self.ThePlayerScript.activatePlayer(false, false);
                            butcherScript.cowChopEffect(false);
                            butcherScript.isChopping = false;
                            // isLoopingAudio is cleared last, after the looping audio was stopped
                            // at the start of the sequence.
                            self.isLoopingAudio = false;
                            YieldDefault(1);
                            break;
                        }
                    case 1: { break; }
                }
                return false;
            }
        }
    }
}

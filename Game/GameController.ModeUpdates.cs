/*
 * Per-frame handlers for each menu mode (calibration, main menu, high scores, how-to-play,
 * reset-high-scores) poll on-screen buttons, and each click starts a coroutine that switches
 * screens. Coroutines wait for an in-app purchase or an ad to finish, then grant plays and show a
 * thank-you message in the current language. During play, updateScene turns camera height into row
 * counts. It shows newly reached rows, adds a row bonus to the score and calls updateHeight, which
 * flashes cow messages at height steps. updateSaves and updateSavesFlash count saves and play a
 * banjo flash. UseAccelerometer turns device tilt, minus the stored calibration offset, into the
 * player's sideways velocity.
 */
#pragma warning disable 108
#pragma warning disable 114

using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using System.Collections;

    public partial class GameController : MonoBehaviour
    {
        public virtual void UpdateForCalibration()
        {
            // Button input is throttled: the counter rises once per call and buttons are only
            // tested when it reaches buttonCheckMax. For example, with a maximum of 3, checks
            // happen on every third frame.
            buttonCheckCtr++;
            if(buttonCheckCtr >= buttonCheckMax)
            {
                buttonCheckCtr = 0;
                // These texts and the scoring background are hidden again on each checked frame,
                // so they stay hidden for as long as calibration is shown.
                PurchaseNoAdsText.gameObject.SetActive(false);
                MainMenuMoreLivesText.gameObject.SetActive(false);
                VeganMeatsText.gameObject.SetActive(false);
                ScoringBackground.enabled = false;
                if (hitButton(CalibrationButtonSet, false))
                {
                    MenuButtonPressed = true;
                    StartCoroutine(buttonClicked(true, CalibrationButtonSet));
                    // Only the x (sideways) tilt is read, so the vector's magnitude is just |x|.
                    // Normalizing when it exceeds 1 clamps the stored offset to the range -1 to 1,
                    // the same clamp UseAccelerometer applies before subtracting it.
                    Vector3 TiltVector = new Vector3();
                    TiltVector.x = Input.acceleration.x;
                    if(TiltVector.sqrMagnitude > 1) 
                    {
                        TiltVector.Normalize();
                    }
                    // The current tilt becomes the zero point: UseAccelerometer subtracts
                    // CalibrationAmt, so holding the device at this angle later gives no sideways
                    // velocity. Saving it under "CalibrationAmt" keeps it for future sessions.
                    CalibrationAmt = TiltVector.x;
                    PlayerPrefs.SetFloat("CalibrationAmt", CalibrationAmt);
                    MenuButtonPressed = false;
                }
                if (hitButton(CalibrationButtonReset, false))
                {
                    MenuButtonPressed = true;
                    StartCoroutine(buttonClicked(true, CalibrationButtonReset));
                    // Resetting to 0 means raw tilt is used as-is, with level as the neutral
                    // position.
                    CalibrationAmt = 0;
                    PlayerPrefs.SetFloat("CalibrationAmt", CalibrationAmt);
                    MenuButtonPressed = false;
                }
                if (hitButton(CalibrationButtonBack, true))
                {
                    MenuButtonPressed = true;
                    StartCoroutine(buttonClicked(true, CalibrationButtonBack));
                    StartCoroutine(closeCalibrationAndShowOptions());
                }
                // Movement keeps running on calibration frames, so the player can try the new
                // offset straight away.
                UseAccelerometer();
            }
        }

        /// <summary>
        /// Starts a consumable purchase and polls CompleteProject.Purchaser.status, which is
        /// cleared to 0 first so that a value left from an earlier purchase cannot end the wait at
        /// once. A nonzero status ends the wait. Only status 1 is treated as success; any other
        /// nonzero value just releases MenuButtonPressed.
        /// </summary>
        public virtual IEnumerator inAppListenForResponse(string purchaseType)
        {
            float startCheckTime = Time.realtimeSinceStartup;
            
            CompleteProject.Purchaser.status = 0;
            myPurchaserScript.BuyConsumable();

            //Wait while waiting for a server response
			while(CompleteProject.Purchaser.status == 0)
            {
                // The timeout uses realtimeSinceStartup in seconds, so the purchase is abandoned
                // 600 seconds (ten minutes) after it started. Until then the status is polled
                // every 0.3 seconds.
                if((startCheckTime + 600) >= Time.realtimeSinceStartup)
                {
					yield return new WaitForSeconds(0.3f);
                }
                else
                {
                    // On timeout MenuButtonPressed is released so menu buttons work again, and no
                    // purchase state is changed.
                    MenuButtonPressed = false;
                    yield break;
                }
            }

            if(CompleteProject.Purchaser.status == 1)
            {
                // Success is recorded both in the field and in PlayerPrefs, so main-menu checks of
                // GamePurchased see it at once and after a restart.
                GamePurchased = 1;
                PlayerPrefs.SetInt("GamePurchased", 1);
                // Five plays are added through addTimesLeft, and "timesLeft" in PlayerPrefs is set
                // directly to 5.
                StartCoroutine(addTimesLeft(false, 5));
                PlayerPrefs.SetFloat("timesLeft", 5f);
                MainMenuTimesLeftText.text = " ";
                TimesLeftText.text = " ";
                updatePlaysLeftText();
                disableAds();
                // The thank-you text is chosen by CurrentLanguageCode. Each case also sets
                // languageCodeSub and the language label to match. A code not listed here shows no
                // message, but the purchase is still applied.
                switch(CurrentLanguageCode)
                {
                    case "EN":
                    {
                        languageCodeSub = 0;
                        MainMenuLanguageText.text = Language.Get("ENGLISH");
                        StartCoroutine(ShowMessage("Game Purchased", string.Empty, "Thanks for your purchase! Ads have been removed and you now have unlimited plays!", 0, 6, "MessageBackground"));
                        break;
                    }
                    case "ZH":
                    {
                        languageCodeSub = 1;
                        MainMenuLanguageText.text = Language.Get("CHINESE");
                        StartCoroutine(ShowMessage("购买游戏", string.Empty, "感谢您购买的游戏 广告已被删除 您现在有无限的戏剧！", 0, 6, "MessageBackground"));
                        break;
                    }
                    case "DE":
                    {
                        languageCodeSub = 2;
                        MainMenuLanguageText.text = Language.Get("GERMAN");
                        StartCoroutine(ShowMessage("Spiel gekauft", string.Empty, "Vielen Dank für den Kauf des Spiels! Anzeigen wurden entfernt, und Sie haben jetzt unbegrenzt!", 0, 6, "MessageBackground"));
                        break;
                    }
                    case "FR":
                    {
                        languageCodeSub = 3;
                        MainMenuLanguageText.text = Language.Get("FRENCH");
                        StartCoroutine(ShowMessage("jeu acheté", string.Empty, "Nous vous remercions d'avoir acheté le jeu! Annonces ont été supprimées et vous avez maintenant des jeux illimités!", 0, 6, "MessageBackground"));
                        break;
                    }
                    case "IT":
                    {
                        languageCodeSub = 4;
                        MainMenuLanguageText.text = Language.Get("ITALIAN");
                        StartCoroutine(ShowMessage("gioco acquistato", string.Empty, "Grazie per aver acquistato il gioco! Annunci sono stati rimossi e ora avete giochi senza limiti!", 0, 6, "MessageBackground"));
                        break;
                    }
                    case "ES":
                    {
                        languageCodeSub = 5;
                        MainMenuLanguageText.text = Language.Get("SPANISH");
                        StartCoroutine(ShowMessage("juego comprado", string.Empty, "Gracias por comprar el juego! Anuncios han sido retirados y ahora tiene jugadas ilimitadas !", 0, 6, "MessageBackground"));
                        break;
                    }
                    case "KO":
                    {
                        languageCodeSub = 6;
                        MainMenuLanguageText.text = Language.Get("KOREAN");
                        StartCoroutine(ShowMessage("게임 구매", string.Empty, "게임을 구입해 주셔서 감사합니다! 광고는 제거 된 당신은 지금 무제한 재생 이!", 0, 5, "MessageBackground"));
                        break;
                    }
                    case "JA":
                    {
                        languageCodeSub = 7;
                        MainMenuLanguageText.text = Language.Get("JAPANESE");
                        StartCoroutine(ShowMessage("ゲーム購入", string.Empty, "ゲームをお買い上げいただき、 誠にありがとうございます 広告が削除されている、 あなたは今、無制限の演劇を持っています！", 0, 5, "MessageBackground"));
                        break;
                    }
                }
                //Remove ads
                disableAds();
            }
            
            MenuButtonPressed = false;
        }
        
        /// <summary>
        /// Shows an ad and polls UnityAds.status, which is reset to 0 first so that only a new
        /// result ends the wait. It uses the same 600-second real-time timeout and 0.3-second
        /// polling as the purchase wait.
        /// </summary>
        public virtual IEnumerator inAppListenForHandleResponse(string handleResponse)
        {
            float startCheckTime = Time.realtimeSinceStartup;
            
            UnityAds.status = 0;
            myAdScript.ShowAd();

            //Wait while waiting for the ads to finish
            while(UnityAds.status == 0)
            {
                if((startCheckTime + 600) >= Time.realtimeSinceStartup)
                {
					yield return new WaitForSeconds(0.3f);
                }
                else
                {
                    MenuButtonPressed = false;
                    yield break;
                }
            }

            // Status 1 grants five plays through addTimesLeft(true, 5). Status 2 calls
            // addTimesLeft(false, 0), so no plays are added. Any other nonzero status does nothing
            // but release MenuButtonPressed below.
            switch(UnityAds.status)
            {
                //Add five new times
                case 1:
                {
                    StartCoroutine(addTimesLeft(true, 5));
                    break;
                }
                
                //Add no new times
                case 2:
                {
                    StartCoroutine(addTimesLeft(false, 0));
                    break;
                }
                default:
                    break;
            }
            
            MenuButtonPressed = false;
        }
        
        public virtual void UpdateForHighScores()
        {
            // This mode only hides the main-menu promotional texts on each frame; the high-scores
            // screen itself is driven by HighScoresMenuScript through ShowTexture and ShowResults.
            PurchaseNoAdsText.gameObject.SetActive(false);
            MainMenuMoreLivesText.gameObject.SetActive(false);
            VeganMeatsText.gameObject.SetActive(false);
        }
        
        public virtual void UpdateForHowToPlay()
        {
            PurchaseNoAdsText.gameObject.SetActive(false);
            MainMenuMoreLivesText.gameObject.SetActive(false);
            ScoringBackground.enabled = false;
            // Uses the same buttonCheckMax throttle as the other menus, so the back button is only
            // tested every few frames.
            buttonCheckCtr++;
            if(buttonCheckCtr >= buttonCheckMax)
            {
                buttonCheckCtr = 0;
                if (hitButton(HowToPlayButtonBack, true))
                {
                    StartCoroutine(closeHowToPlay());
                    StartCoroutine(buttonClicked(true, HowToPlayButtonBack));
                }
            }
        }
        
        public virtual void UpdateForMainMenu()
        {
            // Player prefs are reloaded, ads disabled and the plays-left text refreshed on every
            // frame, not only on throttled frames. A purchase or ad reward saved elsewhere
            // therefore shows up here without leaving the menu.
            loadPlayerPrefs();
            disableAds();
            ScoringBackground.enabled = false;
            // The purchase and more-lives checks only run while the game is unpurchased
            // (GamePurchased other than 1).
            if(GamePurchased != 1)
            {
                checkForMainMenuPurchasedGame();
                checkForMainMenuMoreLives();
            }
            updatePlaysLeftText();
            buttonCheckCtr++;
            if(buttonCheckCtr >= buttonCheckMax)
            {
                buttonCheckCtr = 0;
                if (hitButton(MainMenuButtonPlay, false))
                {
                    // Play is refused only when plays have run out and the game is unpurchased.
                    // For example, timesLeft 0 with GamePurchased 0 plays the boing sound and
                    // shows the out-of-plays message in the current language. No mode change
                    // happens.
                    if((timesLeft <= 0) && (GamePurchased == 0)) //Cannot play
                    {
                        playBoing();
                        switch(CurrentLanguageCode)
                        {
                            case "EN":
                            {
                                languageCodeSub = 0;
                                MainMenuLanguageText.text = Language.Get("ENGLISH");
                                StartCoroutine(ShowMessage("Out Of Plays", string.Empty, "No Plays Remaining. Earn More by Pressing, More Plays, or  Purchase the Game for Unlimited Plays.", 0, 7, "MessageBackground"));
                                break;
                            }
                            case "ZH":
                            {
                                languageCodeSub = 1;
                                MainMenuLanguageText.text = Language.Get("CHINESE");
                                StartCoroutine(ShowMessage("出戏剧", string.Empty, "无戏剩余 赚取更多收益按更多 放或购买游戏无限播放。", 0, 7, "MessageBackground"));
                                break;
                            }
                            case "DE":
                            {
                                languageCodeSub = 2;
                                MainMenuLanguageText.text = Language.Get("GERMAN");
                                StartCoroutine(ShowMessage("Out Of Spielt", string.Empty, "Keine Spiele Rest. Mehr verdienen durch mehr Spiele Pressen oder Kauf das Spiel für unbegrenzte Spiele .", 0, 7, "MessageBackground"));
                                break;
                            }
                            case "FR":
                            {
                                languageCodeSub = 3;
                                MainMenuLanguageText.text = Language.Get("FRENCH");
                                StartCoroutine(ShowMessage("Out Of Plays", string.Empty, "Aucune Plays restante. Gagnez plus en appuyant sur Plus Plays ou Acheter le jeu illimité Plays .", 0, 7, "MessageBackground"));
                                break;
                            }
                            case "IT":
                            {
                                languageCodeSub = 4;
                                MainMenuLanguageText.text = Language.Get("ITALIAN");
                                StartCoroutine(ShowMessage("Fuori dei giochi", string.Empty, "No riproduzioni residue. Guadagnare di più si preme più ascolti o acquistare il gioco per illimitato gioca.", 0, 7, "MessageBackground"));
                                break;
                            }
                            case "ES":
                            {
                                languageCodeSub = 5;
                                MainMenuLanguageText.text = Language.Get("SPANISH");
                                StartCoroutine(ShowMessage("Fuera de las obras", string.Empty, "Sin reproducciones restantes. Gane Más oprimiendo Más Reproduce o Comprar Juego de ilimitado juegue.", 0, 7, "MessageBackground"));
                                break;
                            }
                            case "KO":
                            {
                                languageCodeSub = 6;
                                MainMenuLanguageText.text = Language.Get("KOREAN");
                                StartCoroutine(ShowMessage("재생 의 아웃", string.Empty, "어떤 연극 이 남은 없습니다. 더 재생 을 눌러 추가 적립 또는 무제한 재생 을위한게임 을 구입합니다.", 0, 7, "MessageBackground"));
                                break;
                            }
                            case "JA":
                            {
                                languageCodeSub = 7;
                                MainMenuLanguageText.text = Language.Get("JAPANESE");
                                StartCoroutine(ShowMessage("演劇のアウト", string.Empty, "なし劇は残りません 詳細プレイズを押すことにより さらにポイントを獲得しましょう\u200B\u200Bか 無制限の演劇のためのゲームを購入します。", 0, 7, "MessageBackground"));
                                break;
                            }
                        }
                    }
                    else if((GamePurchased == 1) || (timesLeft > 0))
                    {
                        MenuButtonPressed = true;
                        StartCoroutine(closeMainMenuAndPlaySaveBetsy());
                        StartCoroutine(buttonClicked(true, MainMenuButtonPlay));
                        myMessaging.gameObject.SetActive(false);
                    }
                }
                if (hitButton(MainMenuLanguageSelect, false))
                {
                    MenuButtonPressed = true;
                    // The main menu is stored as the held mode before the language screen opens.
                    // The options branch below does the same.
                    HoldCurrentGameMode = GMMainMenu;
                    StartCoroutine(closeMainMenuAndShowLanguageSelect());
                    StartCoroutine(buttonClicked(true, MainMenuLanguageSelect));
                }
                if (hitButton(HowToPlayButton, false))
                {
                    // While the shooting message is showing, the method returns here, so the
                    // high-scores and options buttons are also skipped for this checked frame.
                    if(isShowingShootingMessage)
                    {
                        return;
                    }
                    MenuButtonPressed = true;
                    StartCoroutine(showHowToPlay());
                    StartCoroutine(buttonClicked(true, HowToPlayButton));
                }
                if (hitButton(MainMenuButtonHighScores, false))
                {
                    MenuButtonPressed = true;
                    StartCoroutine(closeMainMenuAndShowHighScores());
                    StartCoroutine(buttonClicked(true, MainMenuButtonHighScores));
                }
                if (hitButton(MainMenuButtonOptions, true))
                {
                    MenuButtonPressed = true;
                    HoldCurrentGameMode = GMMainMenu;
                    StartCoroutine(closeMainMenuAndShowOptions());
                    StartCoroutine(buttonClicked(true, MainMenuButtonOptions));
                }
            }
        }
        
        public virtual void UpdateForResetHighScores()
        {
            // The promotional buttons are hidden on each frame so they cannot be pressed through
            // the confirmation screen.
            MainMenuMoreLives.gameObject.SetActive(false);
			MainMenuPurchasedGame.gameObject.SetActive(false);
			PurchaseNoAds.gameObject.SetActive(false);
			buttonCheckCtr++;
            if(buttonCheckCtr >= buttonCheckMax)
            {
                buttonCheckCtr = 0;
                if (hitButton(ResetHighScoresButtonYes, false))
                {
                    // Yes starts resetHighScores and No starts closeResetHighScores. Both are
                    // tested on the same checked frame.
                    StartCoroutine(resetHighScores());
                    StartCoroutine(buttonClicked(true, ResetHighScoresButtonYes));
                }
                if (hitButton(ResetHighScoresButtonNo, true))
                {
                    StartCoroutine(closeResetHighScores());
                    StartCoroutine(buttonClicked(true, ResetHighScoresButtonNo));
                }
            }
        }
        
        public virtual void updateHeight()
        {
            // Player height is scaled by 39.37 and rounded, then divided by 12 and rounded again.
            // This treats a world unit as a metre, going to inches and then to whole feet. For
            // example, 10 units gives 393.7, rounded to 394, and 394 / 12 = 32.83, rounded to 33.
            TotalHeight = Mathf.Round(Mathf.Round(MainCameraScript.totalPlayerHeight * 39.37f) / 12);
            GuiHeightText.text = Language.Get("HEIGHT:") + TotalHeight.ToString();
            // A new message is only raised once the height passes NextHeight while neither the
            // save flash nor another message is running. The threshold then rises by one
            // HeightMessageStep per message, even if the height jumped several steps.
            if((TotalHeight > NextHeight) && (FlashingSave == false) && (FlashingMessage == false))
            {
                // A counter of -1 picks the opening message. It is shown only once, because the
                // counter wraps to 0 rather than back to -1.
                if(cowMessagesCtr == -1)
                {
                    message1 = Language.Get("BETSY_MESSAGE_1_1").Replace("{X}", TotalHeight.ToString());
                    message2 = string.Empty; //Message 2 is how it starts
                }
                else
                {
                    // The counter indexes cowMessagesArray, and the value stored there selects one
                    // of the fifteen texts, 0 to 14. A value outside that range matches no case
                    // and leaves message1 and message2 as they were on the previous call. {X} in
                    // some texts is replaced with the current height in feet.
                    switch(cowMessagesArray[(int)cowMessagesCtr])
                    {
                        case 0:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_2_1").Replace("{X}", TotalHeight.ToString());
                            message2 = Language.Get("BETSY_MESSAGE_2_2");
                            break;
                        }
                        case 1:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_3_1");
                            message2 = string.Empty;
                            break;
                        }
                        case 2:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_4_1");
                            message2 = Language.Get("BETSY_MESSAGE_4_2");
                            break;
                        }
                        case 3:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_5_1").Replace("{X}", TotalHeight.ToString());
                            message2 = Language.Get("BETSY_MESSAGE_5_2");
                            break;
                        }
                        case 4:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_6_1");
                            message2 = Language.Get("BETSY_MESSAGE_6_2");
                            break;
                        }
                        case 5:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_7_1");
                            message2 = Language.Get("BETSY_MESSAGE_7_2");
                            break;
                        }
                        case 6:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_8_1");
                            message2 = string.Empty;
                            break;
                        }
                        case 7:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_9_1");
                            message2 = string.Empty;
                            break;
                        }
                        case 8:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_10_1").Replace("{X}", TotalHeight.ToString());
                            message2 = string.Empty;
                            break;
                        }
                        case 9:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_11_1");
                            message2 = string.Empty;
                            break;
                        }
                        case 10:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_12_1");
                            message2 = string.Empty;
                            break;
                        }
                        case 11:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_13_1").Replace("{X}", TotalHeight.ToString());
                            message2 = Language.Get("BETSY_MESSAGE_13_2");
                            break;
                        }
                        case 12:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_14_1");
                            message2 = Language.Get("BETSY_MESSAGE_14_2");
                            break;
                        }
                        case 13:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_15_1");
                            message2 = Language.Get("BETSY_MESSAGE_15_2");
                            break;
                        }
                        case 14:
                        {
                            message1 = Language.Get("BETSY_MESSAGE_16_1");
                            message2 = string.Empty;
                            break;
                        }
                    }
                } 
                // The counter then advances and wraps at the array length. For example, with a
                // length of 15, index 14 is followed by index 0, so the messages repeat in order.
                cowMessagesCtr++;
                if(cowMessagesCtr >= cowMessagesArray.Length)
                {
                    cowMessagesCtr = 0;
                }
                StartCoroutine(flashMessage(message1, message2, false, true));
                // For example, with NextHeight 50 and a step of 50, passing 51 feet shows a
                // message and raises the next threshold to 100.
                NextHeight += HeightMessageStep;
            }
        }
        
        /// <summary>
        /// Works like updateHeight but uses fixed English texts instead of Language lookups.
        /// Heights in the texts use NextHeight, the threshold just passed, rather than the current
        /// TotalHeight.
        /// </summary>
        public virtual void updateHeightHold()
        {
            TotalHeight = Mathf.Round(Mathf.Round(MainCameraScript.totalPlayerHeight * 39.37f) / 12);
            GuiHeightText.text = Language.Get("HEIGHT:") + TotalHeight.ToString();
            if((TotalHeight > NextHeight) && (FlashingSave == false) && (FlashingMessage == false))
            {
                if(cowMessagesCtr == -1)
                {
                    message1 = "You just passed " + NextHeight + " feet!";
                    message2 = string.Empty; //Message 2 is how it starts
                }
                else
                {
                    switch(cowMessagesArray[(int)cowMessagesCtr])
                    {
                        case 0:
                        {
                            message1 = "You just passed " + NextHeight + " feet.";
                            message2 = "Please dont fall!";
                            break;
                        }
                        case 1:
                        {
                            message1 = "Hey, r u texting while saving me?";
                            message2 = string.Empty;
                            break;
                        }
                        case 2:
                        {
                            message1 = "Please be a little more careful.";
                            message2 = "You almost killed me back there!";
                            break;
                        }
                        case 3:
                        {
                            message1 = "You just passed " + NextHeight + " feet.";
                            message2 = "I think I need an air sick bag.";
                            break;
                        }
                        case 4:
                        {
                            message1 = "Did you see that last Grill?";
                            message2 = "That thing was blazing hot!";
                            break;
                        }
                        case 5:
                        {
                            message1 = "Please be careful.";
                            message2 = "I'm allergic to Grinders!";
                            break;
                        }
                        case 6:
                        {
                            message1 = "Uh oh, I think I wet myself!";
                            message2 = string.Empty;
                            break;
                        }
                        case 7:
                        {
                            message1 = "Rats, I just stepped in a cow pie.";
                            message2 = string.Empty;
                            break;
                        }
                        case 8:
                        {
                            message1 = NextHeight + " feet and climbing Captain.";
                            message2 = string.Empty;
                            break;
                        }
                        case 9:
                        {
                            message1 = "Uh oh, I see dead cows...";
                            message2 = string.Empty;
                            break;
                        }
                        case 10:
                        {
                            message1 = "Where did you learn how to tilt?";
                            message2 = string.Empty;
                            break;
                        }
                        case 11:
                        {
                            message1 = "Was that " + NextHeight + " feet we just passed?";
                            message2 = "My hooves are shaking!";
                            break;
                        }
                        case 12:
                        {
                            message1 = "Hey, watch it!";
                            message2 = "That's my utter you touched.";
                            break;
                        }
                        case 13:
                        {
                            message1 = "If you keep this up... ";
                            message2 = "I'll need more poop bags.";
                            break;
                        }
                        case 14:
                        {
                            message1 = "I think I swallowed my cud!";
                            message2 = string.Empty;
                            break;
                        }
                    }
                } 
                cowMessagesCtr++;
                // The counter wraps to 0 at the array length, the same cycling as in updateHeight.
                if(cowMessagesCtr >= cowMessagesArray.Length)
                {
                    cowMessagesCtr = 0;
                }
                StartCoroutine(flashMessage(message1, message2, false, true));
                NextHeight += HeightMessageStep;
            }
        }
        
        public virtual void updatePlaysLeftText()
        {
            // A negative count is written back to the field as 0, so the label never shows a
            // negative number and later reads of timesLeft see the clamped value.
            if (timesLeft < 0) 
            {
                timesLeft = 0;
            }
            string txt = Language.Get("PLAYS_LEFT").Replace("{X}", timesLeft.ToString());
            MainMenuTimesLeftText.text = txt;
        }
        
        /// <summary>
        /// Adds the saves and score, then writes the same label text into all three copies. This
        /// keeps whichever copy the flash animation enables current. A new flash only starts when
        /// no save flash or message flash is already running.
        /// </summary>
        public virtual void updateSaves(float no, float score, Vector3 transPos)
        {
            TotalSaves += no;
            addScore(score);
            GuiSavesText1.text = Language.Get("SAVES:") + " " + TotalSaves.ToString();
            GuiSavesText2.text = Language.Get("SAVES:") + " " + TotalSaves.ToString();
            GuiSavesText3.text = Language.Get("SAVES:") + " " + TotalSaves.ToString();
            if((FlashingSave == false) && (FlashingMessage == false))
            {
                StartCoroutine(updateSavesFlash());
            }
        }
        
        public virtual IEnumerator updateSavesFlash()
        {
            // This guard also covers callers other than updateSaves, so two flashes never run at
            // once. FlashingSave stays true until the final line.
            if(FlashingSave)
            {
                yield break;
            }
            FlashingSave = true;
            // BanjoCtr cycles 1, 2, 3, 1…, so each save plays the next of the three banjo clips.
            // For example, a counter of 3 becomes 4, is reset to 1, and plays Banjo1.
            BanjoCtr++;
            if(BanjoCtr > 3)
            {
                BanjoCtr = 1;
            }
            switch(BanjoCtr)
            {
                case 1: 
                {
                    playAudioClip(Banjo1, Vector3.zero, SoundFXVolume, false);
                    break;
                }
                case 2: 
                {
                    playAudioClip(Banjo2, Vector3.zero, SoundFXVolume, false);
                    break;
                }
                case 3: 
                {
                    playAudioClip(Banjo3, Vector3.zero, SoundFXVolume, false);
                    break;
                }
            }
            // After the clip starts, the main label is hidden while labels 2 and 3 take turns
            // being shown. There are eight waits alternating 0.35 and 0.25 seconds, so the flash
            // takes 2.4 seconds in total.
            yield return new WaitForSeconds(0.35f);
            GuiSavesText1.enabled = false;
            GuiSavesText2.enabled = true;
            yield return new WaitForSeconds(0.25f);
            GuiSavesText2.enabled = false;
            GuiSavesText3.enabled = true;
            yield return new WaitForSeconds(0.35f);
            GuiSavesText2.enabled = true;
            GuiSavesText3.enabled = false;
            yield return new WaitForSeconds(0.25f);
            GuiSavesText2.enabled = false;
            GuiSavesText3.enabled = true;
            yield return new WaitForSeconds(0.35f);
            GuiSavesText2.enabled = true;
            GuiSavesText3.enabled = false;
            yield return new WaitForSeconds(0.25f);
            GuiSavesText2.enabled = false;
            GuiSavesText3.enabled = true;
            yield return new WaitForSeconds(0.35f);
            GuiSavesText2.enabled = true;
            GuiSavesText3.enabled = false;
            yield return new WaitForSeconds(0.25f);
            // The main label comes back only if the game is still running and no message is
            // flashing. Otherwise it stays hidden for whatever replaced it.
            if((GameStarted) && (FlashingMessage != true))
            {
                GuiSavesText1.enabled = true;
            }
            GuiSavesText2.enabled = false;
            GuiSavesText3.enabled = false;
            FlashingSave = false;
        }
        
        public virtual void updateScene()
        {
            // The camera height sets the current row, at 0.8 units per row. For example, y = 8.3
            // gives 10.375, rounded to row 10. Work is only done when that row is above the last
            // one handled.
            minHeight = MainCameraTransform.position.y;
            curRow = Mathf.Round(minHeight / 0.8f);
            if((curRow > HoldCurRow) && (notUpdatingSeen))
            {
                notUpdatingSeen = false;
                // The visible bottom is taken as 5.4 units below the camera, never below 0. For
                // example, a camera at y = 3 gives -2.4, clamped to 0.
                CurBottomYPos = MainCameraTransform.position.y - 5.4f;
                if(CurBottomYPos < 0) 
                {
                    CurBottomYPos = 0;
                }
                // This is curRow modulo MaxObjectRowsPerArray, the row's position inside the
                // object array. For example, with 100 rows per array, row 250 maps to 250 - 200 =
                // 50.
                curRowForArrays = curRow - (Mathf.Floor(curRow / MaxObjectRowsPerArray) * MaxObjectRowsPerArray);
                removeUnseenRows();
                rowsToShowCtr = -1;
                // Rows to reveal are those up to TopRowOffset above the current row that have not
                // yet been shown. For example, row 10, offset 6 and last shown row 12 give 4 rows
                // to show.
                rowsToShowCtr = (curRow + TopRowOffset) - lastRowShownFromArray;
                if(rowsToShowCtr > -1)
                {
                    for(int i = 0; i < rowsToShowCtr; i++)
                    {
                        showRow(lastRowShownFromArray + 1);
                        // Five rows before the end of the current array, generateGameObjectsArray
                        // is called so the next block of objects can be built ahead of time.
                        if(CurArrayTopRowNo == (MaxObjectRowsPerArray - 5)) 
                        {
                            generateGameObjectsArray();
                        }
                        CurArrayTopRowNo++;
                        // At the end of the array the top-row counter wraps to 0. CurObjSub moves
                        // to the start of ObjAry or to its midpoint, depending on
                        // ObjectArrayLoadIndicator.
                        if(CurArrayTopRowNo == MaxObjectRowsPerArray) 
                        {
                            if(ObjectArrayLoadIndicator == 1)
                            {
                                CurObjSub = 0;
                            }
                            else
                            {
                                CurObjSub = (ObjAry.Length / 2);
                            }
                            CurArrayTopRowNo = 0;
                        }
                    }
                    // Only the rows revealed on this pass earn the row bonus, and the height
                    // display is updated after HoldCurRow is moved forward.
                    updateScore(rowsToShowCtr);
                }
                HoldCurRow = curRow;
                //Show height
                updateHeight();
            }
            // The flag is set back to true on every exit, including calls where no new row was
            // reached.
            notUpdatingSeen = true;
        }
        
        public virtual void updateScore(float rowsCounted)
        {
            // Each revealed row earns RowBonusAmt. For example, 3 rows with a bonus of 10 add 30
            // points.
            float totalToScore = rowsCounted * RowBonusAmt;
            addScore(totalToScore);
        }
        
        public virtual void UseAccelerometer()
        {
            // While the rigidbody is kinematic, tilt input is ignored so it cannot push the
            // player.
            if(ThePlayerRigidbody.isKinematic)
            {
                return;
            }
            Dir = Vector3.zero;
            Dir.x = Input.acceleration.x;
            // The previous sideways velocity is captured before being overwritten, and this older
            // value is what drives the player image update below.
            float acc = ThePlayerRigidbody.velocity.x;


            //Normalize vector3 if greater than 1
            if(Dir.sqrMagnitude > 1) 
            {
                Dir.Normalize();
            }
            // Only the x axis is used. The clamped tilt minus the calibration offset, times
            // AcceleratorForce, replaces the x velocity and leaves vertical motion untouched. For
            // example, tilt 0.3, offset 0.1 and force 10 give an x velocity of 2.
            Dir.x = Dir.x - CalibrationAmt;
            Dir.y = 0;
            Dir.z = 0;
            Vector3 playerVelocity = ThePlayerRigidbody.velocity;
            playerVelocity.x = Dir.x * AcceleratorForce;
            ThePlayerRigidbody.velocity = playerVelocity;
            // The player image is refreshed on every fifth call rather than on every frame.
            updateImageCtr++;
            if(updateImageCtr >= 5)
            {
                ThePlayerScript.updatePlayerImage(acc);
                updateImageCtr = 0;
            }
        }
        
        public virtual void ShowTexture(Texture picture, float recNo)
        {
            //if at high scores, pass texture Object
            if(CurrentGameMode == GMHighScores)
            {
                HighScoresMenuScript.ShowTexture(picture, recNo);
            }
        }
        
        public virtual void ShowResults(string resultsString, string hsMode, float noOfFields)
        {
            // In high-scores mode the raw result string is handed to the menu script. In game-over
            // or options mode it is parsed here.
            if (CurrentGameMode == GMHighScores) 
            {
                HighScoresMenuScript.ShowResults(resultsString, hsMode, noOfFields);
            } 
            else if(CurrentGameMode == GMGameOver || CurrentGameMode == GMOptions) 
            {
                int noOfRecords = 0;
                string recString1 = string.Empty;
                string recString2 = string.Empty;
                string recString3 = string.Empty;
                // Results are separated by ';'. The loop stops one element short because the final
                // element is what follows the last separator.
                string[] tempAry = resultsString.Split(";"[0]);
                string tempCnt = null;
                float tempNo;
                for(int i = 0; i < (tempAry.Length - 1); i++) 
                {
                    // Record numbers get ". " when they have one digit and "." when they have
                    // more, so "1. " and "10." both take three characters.
                    tempCnt = (noOfRecords + 1).ToString();
                    tempNo = tempCnt.Length;
                    if(tempNo == 1) 
                    {
                        tempCnt += ". ";
                    }
                    if(tempNo > 1) 
                    {
                        tempCnt += ".";
                    }
                    recString1 = recString1 + tempCnt + tempAry[i];
                    recString1 += "\r\n\r\n";
                    // Each record uses noOfFields consecutive elements, and i skips over the extra
                    // ones. For example, "A;500;B;300;" with two fields gives "1. A" and "2. B" in
                    // the first column and "500" and "300" in the second, each followed by a blank
                    // line.
                    if(noOfFields > 1) 
                    {
                        i++;
                        recString2 += tempAry[i];
                        recString2 += "\r\n\r\n";
                    }
                    if(noOfFields > 2) 
                    {
                        i++;
                        recString3 += tempAry[i];
                        recString3 += "\r\n\r\n";
                    }
                    noOfRecords++;
                }
            }
        }
        
        public virtual void Main()
        {
        }
    }

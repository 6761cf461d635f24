/*
 * Resets and starts a run, switches the UI language and handles the input for several game modes.
 * startNewGame zeroes the scores and row counters and rebuilds the level and object tables. It
 * then shows the first rows, spawns the player and, after a short wait, launches the player
 * upward. switchLanguage sets every menu texture and label from one language index. The stop*
 * coroutines optionally fade an audio source before stopping it, and they share the holdVol and
 * volStep fields. The Update* methods are per-frame handlers: one fires shots at touch points,
 * changes the background color on a throttle and checks the pause and help buttons.
 */
using System;
using UnityEngine;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Splits a string in two at the nearest space at or before its middle index, or at the middle
    /// itself if there is no such space. It always returns two entries, and either may be empty.
    /// The second part keeps the space. For example, "hello world" (length 11, middle 5) has a
    /// space at index 5 and gives "hello" and " world". A null argument throws when Length is read.
    /// </summary>
    public virtual string[] splitStringInTwo(string tempString)
    {
        string[] lineArray = null;
        lineArray = (string[])new UnityScript.Lang.Array(2).ToBuiltin(typeof(string));
        lineArray[0] = string.Empty;
        lineArray[1] = string.Empty;
        // This starting value is only used if no branch below sets splitPos, and every non-empty
        // input does set it.
        float splitPos = tempString.Length - 1;
        
        int i = 0;
        
        bool spaceFound;
        
        spaceFound = false;
        
        // Length / 2 is integer division, so Mathf.Round gets a whole number. The scan walks down
        // from the middle index to index 1 and never tests index 0. For "abc" the middle is 1,
        // only 'b' is tested and no space is found.
        for(; (i + Mathf.Round(tempString.Length / 2)) > 0; i--)
        {
            if (tempString.Substring((int)(i + Mathf.Round(tempString.Length / 2)), 1) == " ")
            {
                splitPos = (i + Mathf.Round(tempString.Length / 2));
                spaceFound = true;
                break;
            }
        }
        
        // Fallback with no usable space: split at the middle. With length 1 the middle is 0, so
        // splitPos becomes the full length: the whole string goes first and the second part is
        // empty. An empty string skips this and returns two empty entries.
        if (!(spaceFound))
        {
            if (tempString.Length > 0)
            {
                splitPos = Mathf.Round(tempString.Length / 2);
                if (!(splitPos >= 1))
                {
                    splitPos = tempString.Length;
                }
                lineArray[0] = tempString.Substring(0, (int)splitPos);
                lineArray[1] = tempString.Substring((int)splitPos, (int)(tempString.Length - splitPos));
            }
        }
        else
        {
            lineArray[0] = tempString.Substring(0, (int)splitPos);
            lineArray[1] = tempString.Substring((int)splitPos, (int)(tempString.Length - splitPos));
        }
        return lineArray;
    }
    
    /// <summary>
    /// Zeroes only the vertical speed, so sideways motion carries into the boss level.
    /// BossLevelStarted is set at once, but AmInBossLevel becomes true only after the two-second
    /// wait. Code that tests AmInBossLevel sees the old state during that gap.
    /// </summary>
    public virtual System.Collections.IEnumerator startBossLevel()
    {
        Vector3 playerVelocity = ThePlayerRigidbody.velocity;
        playerVelocity.y = 0;
        ThePlayerRigidbody.velocity = playerVelocity;
        ThePlayerScript.clearExtras();
        BossLevelStarted = true;
        ((Renderer)ThePlayerScript.playerImage.GetComponent(typeof(Renderer))).material = ThePlayerScript.playerShooting;
        setPlatformsToNoBounce();
        yield return new WaitForSeconds(2);
        AmInBossLevel = true;
    }
    
    /// <summary>
    /// Coroutine that resets all per-game state and starts play. Everything up to the first yield
    /// runs in the same frame it is started. The player is activated and bounced only after a
    /// 1.2-second wait.
    /// </summary>
    public virtual System.Collections.IEnumerator startNewGame()
    {
        VeganMeatsText.gameObject.SetActive(false);
        ScoringBackground.enabled = true;
        // Only unpurchased games track plays. A remaining play is used up. At zero plays,
        // addTimesLeft(false, 0) is started instead.
        if (GamePurchased == 0)
        {
            if (!(timesLeft <= 0))
            {
                timesLeft--;
            }
            else
            {
                StartCoroutine_Auto(addTimesLeft(false, 0));
            }
        }
        GameStarted = true;
        PauseCtr = 3;
        MainMenuMoreLives.gameObject.SetActive(false);
        PurchaseNoAds.gameObject.SetActive(false);
        Time.timeScale = startingTimeScale;
        AcceleratorForce = StartingAcceleratorForce;
        showGlobalHighScoreMessageLocal(string.Empty);
        showGlobalHighScoreMessage(string.Empty);
        PlatformRandomRangeHigh = 3;
        TotalScore = 0;
        TotalSaves = 0;
        TotalBounces = 0;
        TotalHeight = 0;
        TotalRowsForGame = 0;
        TotalRowsShown = 0;
        TotalRowsRemoved = 0;
        LastRowUsedForGroup = 0;
        HoldCurRow = 0;
        MainCameraScript.resetCamera();
        // The row cursor starts one RowStep up, not at zero.
        CurRowPos = RowStep;
        ObjectArrayCtr = 0;
        lastRowRemovedFromArray = -1;
        lastRowShownFromArray = -1;
        resetObjects();
        StartCoroutine_Auto(stopSizzle(false));
        StartCoroutine_Auto(stopElectricity(false));
        StartCoroutine_Auto(stopGrinder(false));
        StartCoroutine_Auto(stopLoopingAudio(false));
        CurBottomYPos = 0;
        // The last-row markers for most hazards and boosts start at 25, while haystack, horse
        // costume and flying start at 0. This gives each run the same starting values.
        lastMovingPlatformRow = 25;
        lastDisintegratingPlatformRow = 25;
        lastMovingDisintegratingPlatformRow = 25;
        lastWingsRow = 25;
        lastHelicopterRow = 25;
        lastSpringRow = 25;
        lastPogoStickRow = 25;
        lastGrillRow = 25;
        lastButcherRow = 25;
        lastTRexRow = 25;
        lastGrinderRow = 25;
        lastTornadoRow = 25;
        lastElectricFenceRow = 25;
        lastMeatFactoryRow = 25;
        lastHaystackRow = 0;
        lastHorseCostumeRow = 0;
        BossLevelHeight = 0;
        CompletedBossLevelHeight = 0;
        BossLevelObjectCount = 0;
        BossLevelObjectsToDestroy = 0;
        NumberOfShotsFired = 0;
        GamePlayIsSuspended = false;
        AmInBossLevel = false;
        BossLevelStarted = false;
        updateImageCtr = 5;
        LastFlyingRow = 0;
        ((Camera)MainCamera.GetComponent(typeof(Camera))).backgroundColor = bgColorsArray[0];
        // Per-step color change from the first background color toward the second. The three
        // negations below flip the sign, so each step equals (next − current) / bgTotalSteps. For
        // example, r going from 0.2 to 0.6 over 100 steps gives a step of +0.004.
        bgColorStepR = (bgColorsArray[0].r - bgColorsArray[1].r) / bgTotalSteps;
        bgColorStepG = (bgColorsArray[0].g - bgColorsArray[1].g) / bgTotalSteps;
        bgColorStepB = (bgColorsArray[0].b - bgColorsArray[1].b) / bgTotalSteps;
        bgColorStepB = -bgColorStepB;
        bgColorStepR = -bgColorStepR;
        bgColorStepG = -bgColorStepG;
        bgColorCtr = 0;
        bgColorCtr2 = 1;
        bgColorStepCtr = 1;
        // The stars' alpha change per step is 1 / bgTotalSteps, and the stars start fully
        // transparent below. The six cloud layers start fully opaque.
        curStarsAlphaStep = 1 / bgTotalSteps;
        Color starsColor = curBackgroundStarsMaterial.material.color;
        starsColor.a = 0;
        curBackgroundStarsMaterial.material.color = starsColor;
        Color cloudColor1 = cloudMaterial1.material.color;
        cloudColor1.a = 1;
        cloudMaterial1.material.color = cloudColor1;
        Color cloudColor2 = cloudMaterial2.material.color;
        cloudColor2.a = 1;
        cloudMaterial2.material.color = cloudColor2;
        Color cloudColor3 = cloudMaterial3.material.color;
        cloudColor3.a = 1;
        cloudMaterial3.material.color = cloudColor3;
        Color cloudColor4 = cloudMaterial4.material.color;
        cloudColor4.a = 1;
        cloudMaterial4.material.color = cloudColor4;
        Color cloudColor5 = cloudMaterial5.material.color;
        cloudColor5.a = 1;
        cloudMaterial5.material.color = cloudColor5;
        Color cloudColor6 = cloudMaterial6.material.color;
        cloudColor6.a = 1;
        cloudMaterial6.material.color = cloudColor6;
        TheMoonJumper.position = MoonJumperStartPos;
        ((Renderer)TheMoonJumperImage.GetComponent(typeof(Renderer))).enabled = false;
        NextHeight = 250;
        MainCameraScript.startBackgroundsMoving();
        int TotalObjAryEntries;
        // Total object slots is the per-array maximum times MyGOSubscripts; for example, 100 × 5
        // gives 500 entries.
        TotalObjAryEntries = (int)(MaxObjectsPerArray * MyGOSubscripts);
        showStartLevels = String.Empty;
        ObjAry = (Single[])new UnityScript.Lang.Array(TotalObjAryEntries).ToBuiltin(typeof(Single));
        initializeArray(ObjAry);
        DisplayedObjectsArray = (Single[])new UnityScript.Lang.Array(200).ToBuiltin(typeof(Single));
        initializeArray(DisplayedObjectsArray);
        // Each of the six level-order tables is rebuilt with size 5, and its read counter is reset
        // to 0 just below.
        hazardLevelOrderArray1 = setupLevelsOrder(hazardLevelOrderArray1, 5);
        hazardLevelOrderArray2 = setupLevelsOrder(hazardLevelOrderArray2, 5);
        hazardLevelOrderArray3 = setupLevelsOrder(hazardLevelOrderArray3, 5);
        platformLevelOrderArray1 = setupLevelsOrder(platformLevelOrderArray1, 5);
        platformLevelOrderArray2 = setupLevelsOrder(platformLevelOrderArray2, 5);
        platformLevelOrderArray3 = setupLevelsOrder(platformLevelOrderArray3, 5);
        hazLevCtr1 = 0;
        hazLevCtr2 = 0;
        hazLevCtr3 = 0;
        platLevCtr1 = 0;
        platLevCtr2 = 0;
        platLevCtr3 = 0;
        levelTypesToDisplayArray = (Single[])new UnityScript.Lang.Array(maxLevelTypes).ToBuiltin(typeof(Single));
        levelTypes = (Single[])new UnityScript.Lang.Array(maxLevelTypes).ToBuiltin(typeof(Single));
        setupLevelsArray();
        HoldLastRow = 0;
        ObjectArrayLoadIndicator = 2;
        // Called only after the level tables, level arrays and row counters above have been
        // rebuilt or zeroed.
        generateGameObjectsArray();
        nextHazardPositionY = -1;
        CurObjSub = 0;
        
        
        // Shows rows 1 through LastRowOffset + TopRowOffset (for example 1..15 when these are 10
        // and 5). CurArrayTopRowNo then records that top row.
        for (int i = 1; i <= LastRowOffset + TopRowOffset; i++)
        {
            showRow(i);
        }
        CurArrayTopRowNo = LastRowOffset + TopRowOffset;
        GameIsPaused = false;
        // During player calibration the HUD texts stay as they are and the start time is not
        // recorded.
        if (!(calibratingPlayer))
        {
            GuiSavesText1.enabled = true;
            GuiSavesText1.text = Language.Get("SAVES:") + " 0";
            GuiScoreText.enabled = true;
            GuiScoreText.text = Language.Get("SCORE:") + " 0";
            GuiHeightText.enabled = true;
            GuiHeightText.text = Language.Get("HEIGHT:") + " 0";
            GameStartedTime = Time.realtimeSinceStartup;
        }
        spawnPlayer();
        // This delay gives the spawned player time before it is activated. The forced garbage
        // collection runs just before play begins.
        yield return new WaitForSeconds(1.2F);
        System.GC.Collect();
        ThePlayerScript.activatePlayer(true, true);
        Vector3 startVelocity = ThePlayerRigidbody.velocity;
        // Only the vertical speed is replaced, which sets the first upward bounce.
        startVelocity.y = 8.4F;
        ThePlayerRigidbody.velocity = startVelocity;
        playBounce();
        // typeof never yields null, so the play counters are updated and saved to PlayerPrefs on
        // every start that reaches this line.
        if (null!=typeof(GameOver))
        {
            timesPlayed++;
            updatePlaysLeftText();
            PlayerPrefs.SetFloat("timesPlayed", timesPlayed);
            PlayerPrefs.SetFloat("timesLeft", timesLeft);
        }
    }
    
    /// <summary>
    /// With fadeIt, lowers the volume by a tenth of its starting level every 0.2 seconds, ten times
    /// (about two seconds), and then stops the source. Without fadeIt it stops the source at once.
    /// A missing source is skipped in both cases.
    /// </summary>
    public virtual System.Collections.IEnumerator stopSizzle(bool fadeIt)
    {
        if (fadeIt && SizzleAudioSource)
        {
            holdVol = SizzleAudioSource.volume;
            volStep = holdVol / 10;
            
            int i = 0;
            
            while (i < 10)
            {
                SizzleAudioSource.volume = SizzleAudioSource.volume - volStep;
                yield return new WaitForSeconds(0.2F);
                i++;
            };
        }
        if (SizzleAudioSource)
        {
            SizzleAudioSource.Stop();
        }
    }
    
    /// <summary>
    /// The fade loop here runs nine steps, so about a tenth of the starting volume remains when
    /// Stop is called.
    /// </summary>
    public virtual System.Collections.IEnumerator stopMeatFactory(bool fadeIt)
    {
        if (fadeIt && MeatFactoryAudioSource)
        {
            holdVol = MeatFactoryAudioSource.volume;
            volStep = holdVol / 10;
            
            int i = 0;
            
            while (i < 9)
            {
                MeatFactoryAudioSource.volume = MeatFactoryAudioSource.volume - volStep;
                yield return new WaitForSeconds(0.2F);
                i++;
            };
        }
        if (MeatFactoryAudioSource)
        {
            MeatFactoryAudioSource.Stop();
        }
    }
    
    public virtual System.Collections.IEnumerator stopElectricity(bool fadeIt)
    {
        if (fadeIt && ElectricityAudioSource)
        {
            holdVol = ElectricityAudioSource.volume;
            volStep = holdVol / 10;
            
            int i = 0;
            
            while (i < 10)
            {
                ElectricityAudioSource.volume = ElectricityAudioSource.volume - volStep;
                yield return new WaitForSeconds(0.2F);
                i++;
            };
        }
        if (ElectricityAudioSource)
        {
            ElectricityAudioSource.Stop();
        }
    }
    
    public virtual System.Collections.IEnumerator stopLoopingAudio(bool fadeIt)
    {
        if (fadeIt && LoopingAudioSource)
        {
            holdVol = LoopingAudioSource.volume;
            volStep = holdVol / 10;
            
            int i = 0;
            
            while (i < 10)
            {
                LoopingAudioSource.volume = LoopingAudioSource.volume - volStep;
                yield return new WaitForSeconds(0.2F);
                i++;
            };
        }
        // The flag is cleared after any fade but before the source check, so it is false even when
        // no source is assigned.
        isLoopingAudio = false;
        if (LoopingAudioSource)
        {
            LoopingAudioSource.Stop();
        }
    }
    
    public virtual System.Collections.IEnumerator stopGrinder(bool fadeIt)
    {
        if (fadeIt && GrinderAudioSource)
        {
            holdVol = GrinderAudioSource.volume;
            volStep = holdVol / 10;
            
            int i = 0;
            
            while (i < 10)
            {
                GrinderAudioSource.volume = GrinderAudioSource.volume - volStep;
                yield return new WaitForSeconds(0.2F);
                i++;
            };
        }
        if (GrinderAudioSource)
        {
            GrinderAudioSource.Stop();
        }
    }
    
    /// <summary>
    /// Applies CurrentLanguageCode: it saves the code and swaps the font, then sets every menu
    /// texture and label. Each texture slot is a base index plus languageCodeSub times a stride of
    /// 4, 8 or 16. For Chinese (index 1), the play button uses 2 + 4 = 6 and the reset button uses
    /// 257 + 16 = 273.
    /// </summary>
    public virtual System.Collections.IEnumerator switchLanguage()
    {
        Language.SwitchLanguage(CurrentLanguageCode);
        PlayerPrefs.SetString("CurrentLanguageCode", CurrentLanguageCode);
        currentLocalizeFont = (Font)Language.GetAsset("font");
        GuiTextObj.font = currentLocalizeFont;
        TextureMapScript textureScript = null;
        {
            // Maps the eight codes to indices 0–7. A code not listed here leaves languageCodeSub
            // at its previous value, so the textures keep that language.
            if (CurrentLanguageCode == "EN") {
                languageCodeSub = 0;
                MainMenuLanguageText.text = Language.Get("ENGLISH");
            }
            else if (CurrentLanguageCode == "ZH") {
                languageCodeSub = 1;
                MainMenuLanguageText.text = Language.Get("CHINESE");
            }
            else if (CurrentLanguageCode == "DE") {
                languageCodeSub = 2;
                MainMenuLanguageText.text = Language.Get("GERMAN");
            }
            else if (CurrentLanguageCode == "FR") {
                languageCodeSub = 3;
                MainMenuLanguageText.text = Language.Get("FRENCH");
            }
            else if (CurrentLanguageCode == "IT") {
                languageCodeSub = 4;
                MainMenuLanguageText.text = Language.Get("ITALIAN");
            }
            else if (CurrentLanguageCode == "ES") {
                languageCodeSub = 5;
                MainMenuLanguageText.text = Language.Get("SPANISH");
            }
            else if (CurrentLanguageCode == "KO") {
                languageCodeSub = 6;
                MainMenuLanguageText.text = Language.Get("KOREAN");
            }
            else if (CurrentLanguageCode == "JA") {
                languageCodeSub = 7;
                MainMenuLanguageText.text = Language.Get("JAPANESE");
            }
        }
        textureScript = (TextureMapScript)MainMenuButtonPlay.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(2 + (languageCodeSub * 4));
        textureScript = (TextureMapScript)MainMenuButtonHighScores.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(34 + (languageCodeSub * 4));
        textureScript = (TextureMapScript)MainMenuLanguageSelect.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(132 + (languageCodeSub * 8));
        textureScript = (TextureMapScript)LanguageSelectTitle.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(132 + (languageCodeSub * 8));
        textureScript = (TextureMapScript)MainMenuButtonOptions.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(3 + (languageCodeSub * 4));
        titleTextureScript.loadTextureMapImage(1 + (languageCodeSub * 4));
        textureScript = (TextureMapScript)OptionsTitle.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(3 + (languageCodeSub * 4));
        textureScript = (TextureMapScript)OptionsButtonResetScores.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(257 + (languageCodeSub * 16));
        textureScript = (TextureMapScript)OptionsButtonCalibration.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(36 + (languageCodeSub * 4));
        textureScript = (TextureMapScript)OptionsButtonBack.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(258 + (languageCodeSub * 16));
        OptionsAutoScoreSubmitText.text = Language.Get("OPTIONS_LEADERBOARD_SUB");
        OptionsSoundsText.text = Language.Get("OPTIONS_SOUNDS");
        OptionsCowFactsText.text = Language.Get("OPTIONS_COW_FACTS");
        OptionsBetsyMessagesText.text = Language.Get("OPTIONS_MESSAGES_FROM_BETSY");
        OptionsTapToChange.text = Language.Get("TAP_NAME_TO_CHANGE");
        // The screens set after this 0.4-second wait (game over, reset, calibration, high scores,
        // how-to-play, language select) change a moment after the main menu does.
        setTextFieldSizeAndMaterials();
        yield return new WaitForSeconds(0.4F);
        textureScript = (TextureMapScript)GameOverTitle.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(35 + (languageCodeSub * 4));
        GameOverTextScoreLabel.text = Language.Get("SCORE:");
        GameOverTextHeightLabel.text = Language.Get("HEIGHT_FT");
        GameOverTextSavesLabel.text = Language.Get("SAVES:");
        GameOverTextBouncesLabel.text = Language.Get("BOUNCES:");
        GameOverTextBouncesLabel.text = Language.Get("BOUNCES:");
        GameOverTapToChange.text = Language.Get("TAP_NAME_TO_CHANGE");
        textureScript = (TextureMapScript)GameOverButtonPlayAgain.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(262 + (languageCodeSub * 16));
        textureScript = (TextureMapScript)GameOverButtonMenu.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(260 + (languageCodeSub * 16));
        CutsceneText3.text = Language.Get("TURN_COW_FACTS_OFF_IN");
        textureScript = (TextureMapScript)ResetHighScoresResetText.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(257 + (languageCodeSub * 16));
        textureScript = (TextureMapScript)ResetHighScoresScoresText.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(34 + (languageCodeSub * 4));
        textureScript = (TextureMapScript)ResetHighScoresButtonYes.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(259 + (languageCodeSub * 16));
        textureScript = (TextureMapScript)ResetHighScoresButtonNo.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(258 + (languageCodeSub * 16));
        string[] stringArray;
        // The reset-scores warning is split near its middle space across two text lines.
        stringArray = splitStringInTwo(Language.Get("THIS_WILL_REMOVE_SCORES"));
        ResetScoresText1.text = stringArray[0];
        ResetScoresText2.text = stringArray[1];
        textureScript = (TextureMapScript)CalibrationButtonBackText.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(258 + (languageCodeSub * 16));
        textureScript = (TextureMapScript)CalibrationButtonSetText.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(261 + (languageCodeSub * 16));
        textureScript = (TextureMapScript)CalibrationButtonResetText.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(257 + (languageCodeSub * 16));
        textureScript = (TextureMapScript)CalibrationTitle.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(36 + (languageCodeSub * 4));
        CalibrationText.text = Language.Get("HOLD_STRAIGHT");
        HighscoresHS_SCORES = Language.Get("HS_SCORES");
        HighscoresHS_GAME_STATS = Language.Get("HS_GAME_STATS");
        HighscoresHS_LOCAL = Language.Get("HS_LOCAL");
        HighscoresHS_GLOBAL = Language.Get("HS_GLOBAL");
        HighscoresHS_LAST_24 = Language.Get("HS_LAST_24");
        HighscoresHS_LAST_WEEK = Language.Get("HS_LAST_WEEK");
        HighscoresHS_ALLTIME = Language.Get("HS_ALLTIME");
        HighscoresSCORE = Language.Get("SCORE:");
        HighscoresSAVES = Language.Get("SAVES:");
        HighscoresHEIGHT = Language.Get("HEIGHT:");
        HighscoresBOUNCES = Language.Get("BOUNCES:");
        HighscoresMENU = Language.Get("MENU");
        HighscoresMINUTES_PLAYED = Language.Get("MINUTES_PLAYED");
        HighscoresCOW_PIES = Language.Get("COW_PIES");
        HighscoresTOTALS_FOR_ALL_GAMES = Language.Get("TOTALS_FOR_ALL_GAMES");
        HighscoresGAMES_PLAYED = Language.Get("GAMES_PLAYED");
        textureScript = (TextureMapScript)HowToPlayTitle.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(100 + (languageCodeSub * 4));
        HowToPlayText1.text = Language.Get("STEER");
        HowToPlayText2.text = Language.Get("AVOID_THESE");
        HowToPlayText3.text = Language.Get("DISGUISES");
        HowToPlayText4.text = Language.Get("BOOSTS");
        HowToPlayText5.text = Language.Get("TAP_TO_SHOOT");
        textureScript = (TextureMapScript)HowToPlayButtonBackText.transform.GetComponent(typeof(TextureMapScript));
        textureScript.loadTextureMapImage(258 + (languageCodeSub * 16));
        LanguageSelectButton1Text.text = Language.Get("ENGLISH");
        LanguageSelectButton2Text.text = Language.Get("CHINESE");
        LanguageSelectButton3Text.text = Language.Get("GERMAN");
        LanguageSelectButton4Text.text = Language.Get("FRENCH");
        LanguageSelectButton5Text.text = Language.Get("ITALIAN");
        LanguageSelectButton6Text.text = Language.Get("SPANISH");
        LanguageSelectButton7Text.text = Language.Get("KOREAN");
        LanguageSelectButton8Text.text = Language.Get("JAPANESE");
    }
    
    public virtual System.Collections.IEnumerator testButtonHit()
    {
        MenuButtonPressed = true;
        // Loads the scene before the wait, so the wait only delays the end of this coroutine.
        Application.LoadLevel("testscene");
        yield return new WaitForSeconds(1);
    }
    
    public virtual void updateBounces(float no, float score)
    {
        TotalBounces += no;
        addScore(score);
    }
    
    /// <summary>
    /// Responds only in the main menu or game-over modes. In both cases HoldCurrentGameMode becomes
    /// the main menu, and the purchase listener starts together with the click animation.
    /// </summary>
    public virtual void checkForMainMenuPurchasedGame()
    {
        if (hitButton(MainMenuPurchasedGame, false))
        {
            if (CurrentGameMode == GMMainMenu || CurrentGameMode == GMGameOver)
            {
                MenuButtonPressed = true;
                HoldCurrentGameMode = GMMainMenu;
                StartCoroutine_Auto(inAppListenForResponse("com.unity3d.test.services.purchasing.consumable"));
                StartCoroutine_Auto(buttonClicked(true, MainMenuPurchasedGame));
            }
        }
    }
    
    public virtual void checkForMainMenuMoreLives()
    {
        if (hitButton(MainMenuMoreLives, false))
        {
            if (CurrentGameMode == GMMainMenu || CurrentGameMode == GMGameOver)
            {
                MenuButtonPressed = true;
                HoldCurrentGameMode = GMMainMenu;
                StartCoroutine_Auto(inAppListenForHandleResponse("finished"));
                StartCoroutine_Auto(buttonClicked(true, MainMenuMoreLives));
            }
        }
    }
    
    /// <summary>
    /// Each language button is tested on its own. One hit sets the code and then starts the
    /// language switch, the return to the main menu and the click feedback, in that order.
    /// switchLanguage runs up to its first yield at once, so it reads the code set just before it.
    /// </summary>
    public virtual void UpdateForLanguageSelect()
    {
        VeganMeatsText.gameObject.SetActive(false);
        if (hitButton(LanguageSelectButton1, false))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "EN";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton1));
        }
        if (hitButton(LanguageSelectButton2, false))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "ZH";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton2));
        }
        if (hitButton(LanguageSelectButton3, false))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "DE";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton3));
        }
        if (hitButton(LanguageSelectButton4, false))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "FR";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton4));
        }
        if (hitButton(LanguageSelectButton5, false))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "IT";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton5));
        }
        if (hitButton(LanguageSelectButton6, false))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "ES";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton6));
        }
        if (hitButton(LanguageSelectButton7, false))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "KO";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton7));
        }
        if (hitButton(LanguageSelectButton8, true))
        {
            MenuButtonPressed = true;
            CurrentLanguageCode = "JA";
            StartCoroutine_Auto(switchLanguage());
            StartCoroutine_Auto(closeLanguageSelectAndDisplayMainMenu());
            StartCoroutine_Auto(buttonClicked(true, LanguageSelectButton8));
        }
    }
    
    /// <summary>
    /// Any touch that begins this frame calls pauseGame(true). More than one new touch in the same
    /// frame starts it more than once.
    /// </summary>
    public virtual void UpdateForGamePaused()
    {
        float touchCount = Input.touchCount;
        
        if (touchCount > 0)
        {
            for (int touchIndex = 0; touchIndex < touchCount; ++touchIndex)
            {
                TouchPhase touchPhase;
                
                touchPhase = Input.GetTouch(touchIndex).phase;
                if (touchPhase == TouchPhase.Began)
                {
                    StartCoroutine_Auto(pauseGame(true));
                }
            }
        }
    }
    
    /// <summary>
    /// Per-frame handler during play. The purchase buttons and texts are hidden first. Nothing else
    /// runs while the player is inactive or falling.
    /// </summary>
    public virtual void UpdateForGameSaveBetsy()
    {
        PurchaseNoAds.gameObject.SetActive(false);
        MainMenuMoreLives.gameObject.SetActive(false);
        PurchaseNoAdsText.gameObject.SetActive(false);
        MainMenuMoreLivesText.gameObject.SetActive(false);
        if (!ThePlayerScript.isActive || ThePlayerScript.playerIsFalling)
        {
            return;
        }
        if (ThePlayerScript.isActive == true)
        {
            UseAccelerometer();
        }
        // Everything below runs once every buttonCheckMax calls. For example, with a maximum of 3
        // it runs on every third frame, so shots, scene updates and color changes share this rate.
        buttonCheckCtr = buttonCheckCtr + 1;
        if (buttonCheckCtr >= buttonCheckMax)
        {
            buttonCheckCtr = 0;
            // The pause button (bottom right) and the help button are checked before a touch can
            // fire a shot.
            if (hitButtonGamePaused()) { StartCoroutine(pauseGame(true)); return; }
            if (hitButtonGameHelp()) { StartCoroutine(showHowToPlay()); return; }
            // TopHeight only ever rises, keeping the highest y the player has reached.
            if (!(ThePlayer.position.y <= TopHeight))
            {
                TopHeight = ThePlayer.position.y;
            }
            noOfTouches = Input.touchCount;
            if (noOfTouches > 0)
            {
                for (touchCtr = 0; touchCtr < noOfTouches; touchCtr++)
                {
                    currentPhase = Input.GetTouch((int)touchCtr).phase;
                    if (currentPhase == TouchPhase.Began)
                    {
                        // A shot fires only if more than ShotDelay seconds have passed since the
                        // last shot. With the last shot at 10.0 and a delay of 0.5, a touch at
                        // 10.4 is ignored and one at 10.6 fires.
                        if (!(LastShotFireTime + ShotDelay >= Time.realtimeSinceStartup))
                        {
                            ray = MainCamera.ScreenPointToRay((Vector3)Input.GetTouch((int)touchCtr).position);
                            // Projects the touch onto the plane at the camera's z distance and
                            // then moves it to the player's depth. The shot target therefore
                            // shares the player's z.
                            moveTo = ray.GetPoint(Mathf.Abs(MainCameraTransform.position.z));
                            moveTo.z = ThePlayer.position.z;
                            fireShot(moveTo);
                            LastShotFireTime = Time.realtimeSinceStartup;
                        }
                    }
                }
            }
            updateScene();
            ScoringBackground.enabled = true;
            colorChangeUpdCtr++;
            // The background color advances once every 23 throttled passes (23 × buttonCheckMax
            // frames), and only after the game has started.
            if (!(colorChangeUpdCtr < 23))
            {
                colorChangeUpdCtr = 0;
                if (GameStarted)
                {
                    changeBGColor();
                }
            }
        }
    }
}

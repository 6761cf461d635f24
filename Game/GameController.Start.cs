/*
 * Runs the game's start-up and its screen-to-screen transitions as coroutines: the menu, options,
 * high scores, how-to-play, replay and the result of a rewarded video. Start sets orientation,
 * saved preferences, language, the background colour cycle, camera sizes and ads, then shows a
 * one-time loading notice. Most transitions fade the dark background out, wait in scaled time,
 * move UI groups, park the player at x=50, set CurrentGameMode and fade back in. MenuButtonPressed
 * is cleared near the end of most of them. The colour counters, game-mode fields and player flags
 * are state shared with the rest of the class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so each yield below spreads set-up over
    /// later frames instead of finishing before the first frame.
    /// </summary>
    public IEnumerator Start()
    {
        updatePlaysLeftText();
        disableAds();

        // lock the game to portrait
        Screen.orientation = ScreenOrientation.Portrait;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        Screen.autorotateToLandscapeRight = false;
        Screen.autorotateToLandscapeLeft = false;

        setGameState();

        Vector3 mainMenuPosition = MainMenuGroup.transform.position;
        mainMenuPosition.y = 0;
        MainMenuGroup.transform.position = mainMenuPosition;

        DarkBackgroundTransform.GetComponent<Renderer>().enabled = true;
        // Turning the renderer on and calling this with false here, then with true near the end of
        // Start, brackets the set-up steps as the other transitions do.
        fadeBackgroundMaterial(DarkBackgroundTransform, false, 0f);

        loadPlayerPrefs();
        // A stored code that is empty or not exactly two characters long falls back to EN.
        if (CurrentLanguageCode == string.Empty || CurrentLanguageCode.Length != 2)
            CurrentLanguageCode = "EN";
        StartCoroutine(switchLanguage());

        // The WaitForSeconds calls below run on scaled time, so their real length depends on
        // startingTimeScale.
        Time.timeScale = startingTimeScale;

        holdTailX = MainMenuCowTail.position.x;
        // The tail's finishing x is 0.2 units right of where it starts.
        finishTailX = holdTailX + 0.2f;

        // background colour cycling
        bgColorsArray = new Color[3];
        bgColorsArray[0] = bgColor1;
        bgColorsArray[1] = bgColor2;
        bgColorsArray[2] = bgColor3;

        // Each per-step delta is worked out as colour0 minus colour1 and then negated, giving
        // (colour1 − colour0) / bgTotalSteps. For example, red 0.2 to 0.6 over 100 steps gives
        // −0.004, which becomes +0.004 per step.
        bgColorStepR = (bgColorsArray[0].r - bgColorsArray[1].r) / bgTotalSteps;
        bgColorStepG = (bgColorsArray[0].g - bgColorsArray[1].g) / bgTotalSteps;
        bgColorStepB = (bgColorsArray[0].b - bgColorsArray[1].b) / bgTotalSteps;
        bgColorStepB = -bgColorStepB;
        bgColorStepR = -bgColorStepR;
        bgColorStepG = -bgColorStepG;

        // These are the current index 0, the next index 1 and step 1, the same values
        // returnToMainMenu resets them to, so the cycle starts from the first colour toward the
        // second.
        bgColorCtr = 0;
        bgColorCtr2 = 1;
        bgColorStepCtr = 1;

        curStarsAlphaStep = 1 / bgTotalSteps;
        Color starsColor = curBackgroundStarsMaterial.material.color;
        // The stars start fully transparent.
        starsColor.a = 0;
        curBackgroundStarsMaterial.material.color = starsColor;

        iPhoneUniqueID = SystemInfo.deviceUniqueIdentifier;
        PlatformsNosUsed = new float[7];

        cowFactCtr = -1;
        cowJokeCtr = -1;
        cowMessagesCtr = -1;
        setupCowFactsOrder();

        myTempArray = new float[480];
        initGameLevelsArrays();

        setupGraphicsResolution();
        MainCameraScript.screenWidth = screenWidth;
        MainCameraScript.screenHeight = screenHeight;
        // A screen narrower than 0.667 wide per unit of height gives a positive modifier that
        // enlarges the orthographic view. For a ratio of 0.5625 it gives (0.667 − 0.5625) × 10 =
        // 1.045.
        camSizeModifier = (0.667f - screenWidth / screenHeight) * 10;
        MainCameraScript.resetCamera();

        PHPScript.setVersion();
        StartCoroutine(setupMainMenu(true));

        MainCamera2.orthographicSize = 6f;
        // The base size of 6 plus the modifier gives, for example, 7.045. The free version
        // replaces this with a fixed 7.5 below.
        MainCamera2.orthographicSize = MainCamera2.orthographicSize + camSizeModifier;

        yield return new WaitForSeconds(0.02f);

        // The language switch runs again once setupMainMenu has been started and 0.02 s of scaled
        // time has passed.
        StartCoroutine(switchLanguage());
        if (isFreeVersion)
        {
            CutsceneText3.text = Language.Get("TURN_COW_FACTS_OFF_IN");
            MainCamera2.orthographicSize = 7.5f;

            Rect howToPlayInset = HowToPlayButton.pixelInset;
            // The How to Play button is raised 50 pixels, scaled by screenHeightMod.
            howToPlayInset.y = HowToPlayButton.pixelInset.y + 50 * screenHeightMod;
            HowToPlayButton.pixelInset = howToPlayInset;

            updatePlaysLeftText();
        }
        else
        {
            MainMenuTimesLeftText.enabled = false;
        }

        fadeBackgroundMaterial(DarkBackgroundTransform, true, 0f);

		{
			if (!Advertisement.isInitialized)
			{
				Advertisement.Initialize("YOUR_GAME_ID");
			}
			// Start does not get past this loop until the ads SDK reports initialized, so the
			// first-run check below waits on it.
			while(!Advertisement.isInitialized)
			{
				yield return new WaitForSeconds(0.5f);
			}
			// A banner is requested only when no ad is showing and the SDK reports ready;
			// otherwise none is shown this launch.
			if(!Advertisement.isShowing)
			{
				if(Advertisement.IsReady())
				{
					Advertisement.Show("bannerNC");
				}
			}
		}
		
		// The key serves as a first-run flag: the loading notice appears 1 s later for 1.5 s, and
		// setting the key keeps it from showing again.
		if(!PlayerPrefs.HasKey("StandardHighScores1"))
		{
			yield return new WaitForSeconds(1);
			StartCoroutine(ShowMessage("Initialization", "", "Please wait while we load all assets into memory.", 0f, 1.5f, "MessageBackground"));
			PlayerPrefs.SetFloat("StandardHighScores1",1);
		}
    }

    // called when a rewarded video has been closed
    public IEnumerator videoAdFinished(bool adFinished, int noOfPlays)
    {
        // Plays are added and saved only for a fully watched video. A closed-early video changes
        // nothing but the message.
        if (adFinished)
        {
            timesLeft = timesLeft + noOfPlays;
            PlayerPrefs.SetFloat("timesLeft", timesLeft);
            updatePlaysLeftText();
        }

        yield return new WaitForSeconds(0.25f);

        string title = null;
        string message = null;
        // Each case sets the language index (0 to 7 in case order), the menu's language label and
        // a built-in title and message. A code matching no case leaves title null, so no message
        // is shown and the index and label keep their values.
        switch (CurrentLanguageCode)
        {
            case "EN":
                languageCodeSub = 0;
                MainMenuLanguageText.text = Language.Get("ENGLISH");
                title = "More Plays";
                message = adFinished
                    ? "Thank you for watching the video! Five plays have been added."
                    : "Get More Plays Failed. You need to watch the whole video to earn plays.";
                break;
            case "ZH":
                languageCodeSub = 1;
                MainMenuLanguageText.text = Language.Get("CHINESE");
                title = "更戏剧";
                message = adFinished
                    ? "感谢收看视频! 五的生活已被添加。"
                    : "获得更多的戏剧失败 您需要观看整 个视频赚取戏剧。";
                break;
            case "DE":
                languageCodeSub = 2;
                MainMenuLanguageText.text = Language.Get("GERMAN");
                title = "mehr spielt";
                message = adFinished
                    ? "Vielen Dank für gerade das Video! Fünf Leben wurden hinzugefügt."
                    : "Bekommen Sie mehr Spiele fehlgeschlagen. Sie müssen das ganze Video zu sehen Stücke zu verdienen.";
                break;
            case "FR":
                languageCodeSub = 3;
                MainMenuLanguageText.text = Language.Get("FRENCH");
                title = "plus de jeux";
                message = adFinished
                    ? "Merci d'avoir regardé la vidéo! Cinq vies ont été ajoutées."
                    : "Obtenez Plus Plays Failed. Vous avez besoin de regarder toute la vidéo pour gagner des pièces.";
                break;
            case "IT":
                languageCodeSub = 4;
                MainMenuLanguageText.text = Language.Get("ITALIAN");
                title = "più ascolti";
                message = adFinished
                    ? "Grazie per guardare il video! sono stati aggiunti cinque giochi."
                    : "Get More Plays non riuscita. Hai bisogno di guardare l'intero video per guadagnare giochi.";
                break;
            case "ES":
                languageCodeSub = 5;
                MainMenuLanguageText.text = Language.Get("SPANISH");
                title = "más jugadas";
                message = adFinished
                    ? "Gracias por ver el video! Se han añadido cinco jugadas."
                    : "Obtener más jugadas fallado. Usted necesita mirar el vídeo completo para ganar juegos.";
                break;
            case "KO":
                languageCodeSub = 6;
                MainMenuLanguageText.text = Language.Get("KOREAN");
                title = "더 플레이";
                message = adFinished
                    ? "동영상을 시청 해 주셔서 감사합니다! 다섯 연극 이 추 가되었습니다 ."
                    : "더 많은 재생 실패 하기. 당신은 놀이를 적립 전체 비디오를 볼 필요가있다.";
                break;
            case "JA":
                languageCodeSub = 7;
                MainMenuLanguageText.text = Language.Get("JAPANESE");
                title = "より多くの演劇";
                message = adFinished
                    ? "ビデオを見 てくれてありがとう ファイブ演劇が追 加されました。"
                    : "詳細プレイズは取得できませんでした あなたは演劇を得るために全体の ビデオを見てする必要があります。";
                break;
        }

        if (title != null)
            StartCoroutine(ShowMessage(title, string.Empty, message, 0f, adFinished ? 5f : 4f, "MessageBackground"));
    }

    // click sound and a short colour flash on the pressed texture
    public IEnumerator clickButton(bool changeColor, GUITexture textureToChange)
    {
        // Clicks within 0.1 s of the last accepted one are ignored entirely, with no sound and no
        // flash. Real time since start-up is used, so the check does not depend on Time.timeScale.
        if (LastClickTime + 0.1f <= Time.realtimeSinceStartup)
        {
            LastClickTime = Time.realtimeSinceStartup;
            playAudioClip(ButtonClickAudio, Vector3.zero, SoundFXVolume, false);
            // A button still flashing from an earlier click has no blue to save; that click puts
            // its blue back.
            if (changeColor && textureToChange.color.b != 0)
            {
                float holdBlue = textureToChange.color.b;
                Color flashColor = textureToChange.color;
                flashColor.b = 0;
                textureToChange.color = flashColor;

                // WaitForSeconds follows Time.timeScale, so the flash lasts 1.5 s of scaled game
                // time.
                yield return new WaitForSeconds(1.5f);

                Color restoredColor = textureToChange.color;
                restoredColor.b = holdBlue;
                textureToChange.color = restoredColor;
            }
        }
    }

    public IEnumerator showOptions()
    {
        // Everything from here to the fade-in happens behind the faded background after 0.5 s of
        // scaled time.
        fadeBackgroundMaterial(DarkBackgroundTransform, false, 0f);
        fadeBackground(DarkBackgroundTexture, false, "GUITexture");

        yield return new WaitForSeconds(0.5f);

        Vector3 optionsPosition = OptionsGroup.position;
        optionsPosition.x = 0;
        OptionsGroup.position = optionsPosition;

        Vector3 calibrationPosition = CalibrationGroup.position;
        // The calibration group is moved to x=20 while the options group comes to x=0.
        calibrationPosition.x = 20;
        CalibrationGroup.position = calibrationPosition;

        MainCameraScript.curBackgroundBottomRenderer.enabled = false;
        showOptionsButtons();

        // The player is made non-colliding, inactive and kinematic so physics leaves it alone on
        // the options screen. The same three lines run again after resetObjects so these values
        // hold after the reset.
        ThePlayerScript.canCollide = false;
        ThePlayerScript.isActive = false;
        ThePlayerRigidbody.isKinematic = true;

        CurrentGameMode = GMOptions;
        MenuButtonPressed = false;
        enableFields(CalibrationGroup, false);
        enableFields(OptionsGroup, true);
        calibratingPlayer = false;
        // gameOver true and GameStarted false mark that no run is in progress while options are
        // open.
        gameOver = true;
        GameStarted = false;
        resetObjects();

        ThePlayerScript.canCollide = false;
        ThePlayerScript.isActive = false;
        ThePlayerRigidbody.isKinematic = true;
        ThePlayerScript.thePlayer.position = new Vector3(50f, 0f, 0f);

        fadeBackgroundMaterial(DarkBackgroundTransform, true, 0f);
        fadeBackground(DarkBackgroundTexture, true, "GUITexture");
        MenuButtonPressed = false;
    }

    public IEnumerator returnToMainMenu()
    {
        // The screen fades out for 0.8 s of scaled time before the menu is rebuilt; the dark
        // material comes back after another 0.8 s.
        disableAds();
        fadeBackground(DarkBackgroundTexture, false, "GUITexture");
        fadeBackgroundMaterial(DarkBackgroundTransform, false, 0f);

        yield return new WaitForSeconds(0.8f);

        if (isFreeVersion)
            MainMenuTimesLeftText.enabled = true;

        ThePlayerScript.thePlayer.position = new Vector3(50f, 0f, 0f);
        enableFields(MainMenuGroup, true);
        MainCameraScript.curBackgroundBottomRenderer.enabled = false;

        Vector3 mainMenuPosition = MainMenuGroup.position;
        mainMenuPosition.x = 0;
        MainMenuGroup.position = mainMenuPosition;

        Vector3 darkBackgroundPosition = DarkBackgroundTransform.position;
        darkBackgroundPosition.y = 0;
        DarkBackgroundTransform.position = darkBackgroundPosition;

        MainCameraScript.resetCamera();
        // The camera colour and counters go back to the same start values as in Start, so the
        // colour cycle restarts from the first colour.
        MainCamera.GetComponent<Camera>().backgroundColor = bgColorsArray[0];
        bgColorCtr = 0;
        bgColorCtr2 = 1;
        bgColorStepCtr = 1;

        Vector3 gameOverPosition = GameOverGroup.position;
        // The game-over group is moved to x=10 and its fields are disabled below.
        gameOverPosition.x = 10;
        GameOverGroup.position = gameOverPosition;

        MainCamera2.enabled = true;
        ThePlayerScript.thePlayer.position = new Vector3(50f, 0f, 0f);
        ThePlayerScript.activatePlayer(false, true);

        CurrentGameMode = GMMainMenu;
        MenuButtonPressed = false;
        enableFields(GameOverGroup, false);
        StartCoroutine(setupMainMenu(false));
        fadeBackground(DarkBackgroundTexture, true, "GUITexture");

        yield return new WaitForSeconds(0.8f);

        fadeBackgroundMaterial(DarkBackgroundTransform, true, 0f);
    }

    public IEnumerator playAgain()
    {
        updatePlaysLeftText();
        // The purchase and more-lives texts are hidden before the fade so they do not show during
        // the switch to play.
        PurchaseNoAdsText.gameObject.SetActive(false);
        MainMenuMoreLivesText.gameObject.SetActive(false);
        fadeBackgroundMaterial(DarkBackgroundTransform, false, 0f);
        fadeBackground(DarkBackgroundTexture, false, "GUITexture");

        yield return new WaitForSeconds(1.5f);

        enableFields(GameOverGroup, false);
        Vector3 gameOverPosition = GameOverGroup.position;
        // Here the game-over group goes to x=25, where returnToMainMenu uses x=10.
        gameOverPosition.x = 25;
        GameOverGroup.position = gameOverPosition;

        ThePlayerScript.thePlayer.position = new Vector3(50f, 0f, 0f);
        ThePlayerScript.activatePlayer(false, true);

        yield return new WaitForSeconds(0.1f);

        // Both mode fields are set to GMSaveBetsy before startNewGame starts.
        HoldCurrentGameMode = GMSaveBetsy;
        CurrentGameMode = HoldCurrentGameMode;
        fadeBackgroundMaterial(DarkBackgroundTransform, true, 0f);
        fadeBackground(DarkBackgroundTexture, true, "GUITexture");
        StartCoroutine(startNewGame());

        yield return new WaitForSeconds(1.5f);

        // MenuButtonPressed is cleared only after 1.5 + 0.1 + 1.5 = 3.1 s of scaled time from the
        // call.
        MenuButtonPressed = false;
        Vector3 darkBackgroundPosition = DarkBackgroundTransform.position;
        darkBackgroundPosition.y = 0;
        DarkBackgroundTransform.position = darkBackgroundPosition;
    }

    public IEnumerator closeHighScores()
    {
        // closeGameOverAndDisplayMainMenu runs alongside this coroutine while the fade-out
        // happens.
        StartCoroutine(closeGameOverAndDisplayMainMenu());
        fadeBackgroundMaterial(DarkBackgroundTransform, false, 0f);
        fadeBackground(DarkBackgroundTexture, false, "GUITexture");

        yield return new WaitForSeconds(0.8f);

        fadeBackground(DarkBackgroundTexture, true, "GUITexture");
        CurrentGameMode = GMMainMenu;
        // The main menu is set up 0.8 s after the fade-out starts, and the dark material returns
        // 0.3 s later, 1.1 s in total.
        StartCoroutine(setupMainMenu(true));
        enableFields(HighScoresDisplay, false);
        HighScoresDisplay.gameObject.SetActive(false);
        MenuButtonPressed = false;
        fadeBackground(DarkBackgroundTexture, true, "GUITexture");

        yield return new WaitForSeconds(0.3f);

        fadeBackgroundMaterial(DarkBackgroundTransform, true, 0f);
    }

    public IEnumerator closeHowToPlay()
    {
        // Back to the menu, the menu is set up again; back to play, the game goes on.
        if (HoldHowToPlayMode == GMMainMenu) StartCoroutine(closeGameOverAndDisplayMainMenu());
        // The time scale is restored before any wait, so every wait below runs at timeScaleSpeed.
        Time.timeScale = timeScaleSpeed;
        slideObject(HowToPlayGroup, "back");

        // From the menu, the mode is restored after 0.8 + 0.8 + 1 + 1 = 3.6 s of scaled time. From
        // play, or any other mode, it is restored after 1 s.
        if (HoldHowToPlayMode == GMMainMenu)
        {
            fadeBackgroundMaterial(DarkBackgroundTransform, false, 0f);
            fadeBackground(DarkBackgroundTexture, false, "GUITexture");

            yield return new WaitForSeconds(0.8f);

            StartCoroutine(setupMainMenu(true));
            fadeBackground(DarkBackgroundTexture, true, "GUITexture");

            yield return new WaitForSeconds(0.8f);

            fadeBackgroundMaterial(DarkBackgroundTransform, true, 0f);

            yield return new WaitForSeconds(1f);
        }

        if (HoldHowToPlayMode == GMSaveBetsy)
            fadeBackground(DarkBackgroundTexture, true, "GUITexture");

        yield return new WaitForSeconds(1f);

        CurrentGameMode = HoldHowToPlayMode;
        enableFields(HowToPlayGroup, false);
        // Only when returning to play is the player's rigidbody made non-kinematic and the game
        // unpaused.
        if (HoldHowToPlayMode == GMSaveBetsy)
        {
            ThePlayer.GetComponent<Rigidbody>().isKinematic = false;
            StartCoroutine(pauseGame(false));
        }
    }
}

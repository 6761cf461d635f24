/*
 * Three coroutines of the game controller that drive a game start, the localized menus and the
 * game-over screen. runGame resets every per-game counter, marker and background colour, rebuilds
 * the object and level-order arrays, shows the first rows and spawns the player. After a short
 * wait it launches the player upward and stores the play counts in PlayerPrefs. runMainMenu
 * applies CurrentLanguageCode to the font, the texture-mapped button images and the text labels,
 * pausing briefly halfway through. MenuLoaded reloads prefs, handles name entry through the
 * on-screen keyboard and checks the game-over buttons at a throttled rate, all sharing timesLeft,
 * GamePurchased and languageCodeSub.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// Runs as a coroutine and must be started with StartCoroutine. Everything before the 1.2
	/// second wait runs in the same frame as the call, and launching the player and saving the
	/// counts happen only after that wait.
	/// </summary>
	public IEnumerator runGame ()
	{
		VeganMeatsText.gameObject.SetActive (false);
		ScoringBackground.enabled = true;
		// The play allowance applies only while the game is unpurchased. With plays left, one is
		// used here (3 becomes 2), and the new value is written to PlayerPrefs at the end of this
		// method. With none left, addTimesLeft is started instead and timesLeft is not lowered.
		if (GamePurchased == 0) {
			if (timesLeft <= 0) {
				StartCoroutine (addTimesLeft (false, 0));
			} else {
				timesLeft--;
			}
		}
		GameStarted = true;
		PauseCtr = 3;
		MainMenuMoreLives.gameObject.SetActive (false);
		PurchaseNoAds.gameObject.SetActive (false);
		// Time scale and accelerator force go back to their starting values, so a new game does
		// not inherit what the previous game left in them.
		Time.timeScale = startingTimeScale;
		AcceleratorForce = StartingAcceleratorForce;

		showGlobalHighScoreMessageLocal ("");
		showGlobalHighScoreMessage ("");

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
		MainCameraScript.resetCamera ();
		// The row cursor starts one RowStep up rather than at zero, and the array cursors restart
		// from the first slot.
		CurRowPos = RowStep;
		ObjectArrayCtr = 0;
		// These markers are set to -1, below any array index, so the first row removed or shown
		// registers as past them.
		lastRowRemovedFromArray = -1;
		lastRowShownFromArray = -1;
		resetObjects ();
		StartCoroutine (stopSizzle (false));
		StartCoroutine (stopElectricity (false));
		StartCoroutine (stopGrinder (false));
		StartCoroutine (stopLoopingAudio (false));
		CurBottomYPos = 0;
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
		Camera myCam = MainCamera.GetComponent<Camera> ();
		myCam.backgroundColor = bgColorsArray [0];
		// Each step is (colour0 - colour1) / bgTotalSteps and is then negated, which gives
		// (colour1 - colour0) / bgTotalSteps. With r0 = 0.2, r1 = 0.8 and 100 steps, the step is
		// -0.006 before negation and 0.006 after, so 100 steps take red from 0.2 to 0.8.
		bgColorStepR = (bgColorsArray [0].r - bgColorsArray [1].r) / bgTotalSteps;
		bgColorStepG = (bgColorsArray [0].g - bgColorsArray [1].g) / bgTotalSteps;
		bgColorStepB = (bgColorsArray [0].b - bgColorsArray [1].b) / bgTotalSteps;
		bgColorStepB = -bgColorStepB;
		bgColorStepR = -bgColorStepR;
		bgColorStepG = -bgColorStepG;
		bgColorCtr = 0;
		bgColorCtr2 = 1;
		bgColorStepCtr = 1; 
		curStarsAlphaStep = 1 / bgTotalSteps;
		int i;
		Color newAlphaColor;
		// The stars material starts fully transparent and the six cloud materials fully opaque.
		// Each case copies the colour, changes only its alpha and assigns it back, because Color
		// is a struct and changing the copy alone would not update the material.
		for (i = 0; i < 7; i++) {
			switch (i) {
			case 0:
				float curStarsAlpha = 0;
				newAlphaColor = curBackgroundStarsMaterial.material.color;
				newAlphaColor.a = curStarsAlpha;
				curBackgroundStarsMaterial.material.color = newAlphaColor;											
				break;
			case 1:
				float curCloud1Alpha = 1;
				newAlphaColor = cloudMaterial1.material.color;
				newAlphaColor.a = curCloud1Alpha;
				cloudMaterial1.material.color = newAlphaColor;
				break;
			case 2:
				float curCloud2Alpha = 1;
				newAlphaColor = cloudMaterial2.material.color;
				newAlphaColor.a = curCloud2Alpha;
				cloudMaterial2.material.color = newAlphaColor;							
				break;
			case 3:
				float curCloud3Alpha = 1;	
				newAlphaColor = cloudMaterial3.material.color;
				newAlphaColor.a = curCloud3Alpha;
				cloudMaterial3.material.color = newAlphaColor;				
				break;
			case 4:
				float curCloud4Alpha = 1;	
				newAlphaColor = cloudMaterial4.material.color;
				newAlphaColor.a = curCloud4Alpha;
				cloudMaterial4.material.color = newAlphaColor;				
				break;
			case 5:
				float curCloud5Alpha = 1;	
				newAlphaColor = cloudMaterial5.material.color;
				newAlphaColor.a = curCloud5Alpha;
				cloudMaterial5.material.color = newAlphaColor;				
				break;
			case 6:
				float curCloud6Alpha = 1;	
				newAlphaColor = cloudMaterial6.material.color;
				newAlphaColor.a = curCloud6Alpha;
				cloudMaterial6.material.color = newAlphaColor;				
				break;
			}
		}
		TheMoonJumper.position = MoonJumperStartPos;
		TheMoonJumperImage.GetComponent<Renderer>().enabled = false;		
		NextHeight = 250;
		MainCameraScript.startBackgroundsMoving ();
		// The object array holds MaxObjectsPerArray slots for each of MyGOSubscripts, truncated to
		// an int. For example, 100 slots times 5 gives 500 floats. It is built as a UnityScript
		// array and converted to a plain Single[] before initializeArray runs on it.
		int lastArrayPosTotal = (int)(MaxObjectsPerArray * MyGOSubscripts);
		showStartLevels = "";
		ObjAry = new UnityScript.Lang.Array (lastArrayPosTotal).ToBuiltin (typeof(Single)) as Single[];			
		initializeArray (ObjAry);
		DisplayedObjectsArray = new UnityScript.Lang.Array (200).ToBuiltin (typeof(Single)) as Single[];
		initializeArray (DisplayedObjectsArray);
		// All six level-order arrays are rebuilt with the argument 5, and their six read counters
		// are set back to 0 just after.
		hazardLevelOrderArray1 = setupLevelsOrder (hazardLevelOrderArray1, 5);
		hazardLevelOrderArray2 = setupLevelsOrder (hazardLevelOrderArray2, 5);
		hazardLevelOrderArray3 = setupLevelsOrder (hazardLevelOrderArray3, 5);
		platformLevelOrderArray1 = setupLevelsOrder (platformLevelOrderArray1, 5);
		platformLevelOrderArray2 = setupLevelsOrder (platformLevelOrderArray2, 5);
		platformLevelOrderArray3 = setupLevelsOrder (platformLevelOrderArray3, 5);
		hazLevCtr1 = 0;
		hazLevCtr2 = 0;
		hazLevCtr3 = 0;
		platLevCtr1 = 0;
		platLevCtr2 = 0;
		platLevCtr3 = 0;

		// Both level-type arrays are allocated at maxLevelTypes length before setupLevelsArray and
		// generateGameObjectsArray run, and the load indicator is set to 2 before generation.
		levelTypesToDisplayArray = new UnityScript.Lang.Array (maxLevelTypes).ToBuiltin (typeof(Single)) as Single[];
		levelTypes = new UnityScript.Lang.Array (maxLevelTypes).ToBuiltin (typeof(Single)) as Single[];
		setupLevelsArray ();
		HoldLastRow = 0;
		ObjectArrayLoadIndicator = 2;
		generateGameObjectsArray ();
		nextHazardPositionY = -1;
		CurObjSub = 0;
		// Shows rows 1 through LastRowOffset + TopRowOffset inclusive. With offsets of 10 and 5,
		// rows 1 to 15 are shown and CurArrayTopRowNo becomes 15, the highest row now on screen.
		for (i = 1; i <= LastRowOffset + TopRowOffset; i += 1) {		
			showRow (i);
		}
		CurArrayTopRowNo = LastRowOffset + TopRowOffset;
		GameIsPaused = false;

		// During player calibration the score, saves and height texts stay hidden and
		// GameStartedTime is not recorded.
		if (!calibratingPlayer) {
			GuiSavesText1.enabled = true;
			GuiSavesText1.text = Language.Get ("SAVES:") + " 0";
			GuiScoreText.enabled = true;
			GuiScoreText.text = Language.Get ("SCORE:") + " 0";										
			GuiHeightText.enabled = true;
			GuiHeightText.text = Language.Get ("HEIGHT:") + " 0";
			GameStartedTime = Time.realtimeSinceStartup;
		}

		spawnPlayer ();
		// WaitForSeconds counts scaled time, so with timeScale set to startingTimeScale the real
		// pause is 1.2 divided by that value. At a scale of 1.5 this is 0.8 seconds. A garbage
		// collection is forced before play begins.
		yield return new WaitForSeconds (1.2f);
		GC.Collect ();

		ThePlayerScript.activatePlayer (true, true);
		// Only the vertical component is replaced, at 8.4, so any horizontal speed the player
		// already has is kept.
		float newVelocityY = 8.4f;
		Vector3 newVelocity = ThePlayerRigidbody.velocity;
		newVelocity.y = newVelocityY;
		ThePlayerRigidbody.velocity = newVelocity;
		playBounce ();
		// typeof never yields null, so this block runs on every game start. timesPlayed is
		// incremented and both counts are stored as floats.
		if (typeof(GameOver) != null) {
			timesPlayed++;
			updatePlaysLeftText ();
			PlayerPrefs.SetFloat ("timesPlayed", timesPlayed);
			PlayerPrefs.SetFloat ("timesLeft", timesLeft);
		}
	}

	/// <summary>
	/// Switches the localization to CurrentLanguageCode, stores the code in PlayerPrefs and loads
	/// that language's font before setting any text.
	/// </summary>
	public IEnumerator runMainMenu ()
	{
		Language.SwitchLanguage (CurrentLanguageCode);
		PlayerPrefs.SetString ("CurrentLanguageCode", CurrentLanguageCode);
		currentLocalizeFont = (Font)Language.GetAsset ("font");
		GuiTextObj.font = currentLocalizeFont;
		TextureMapScript myTexMapScript = null;
		// Maps each of the eight codes to an index from 0 to 7. Any other code leaves
		// languageCodeSub and the language label as they were.
		if (CurrentLanguageCode == "EN") {
			languageCodeSub = 0;
			MainMenuLanguageText.text = Language.Get ("ENGLISH");
		} else if (CurrentLanguageCode == "ZH") {
			languageCodeSub = 1;
			MainMenuLanguageText.text = Language.Get ("CHINESE");
		} else if (CurrentLanguageCode == "DE") {
			languageCodeSub = 2;
			MainMenuLanguageText.text = Language.Get ("GERMAN");
		} else if (CurrentLanguageCode == "FR") {
			languageCodeSub = 3;
			MainMenuLanguageText.text = Language.Get ("FRENCH");
		} else if (CurrentLanguageCode == "IT") {
			languageCodeSub = 4;
			MainMenuLanguageText.text = Language.Get ("ITALIAN");
		} else if (CurrentLanguageCode == "ES") {
			languageCodeSub = 5;
			MainMenuLanguageText.text = Language.Get ("SPANISH");
		} else if (CurrentLanguageCode == "KO") {
			languageCodeSub = 6;
			MainMenuLanguageText.text = Language.Get ("KOREAN");
		} else if (CurrentLanguageCode == "JA") {
			languageCodeSub = 7;
			MainMenuLanguageText.text = Language.Get ("JAPANESE");
		}
		// Each image index is a base value plus languageCodeSub times a per-group stride of 4, 8
		// or 16. For German (index 2), the play button gets 2 + 8 = 10, the language select gets
		// 132 + 16 = 148 and reset scores gets 257 + 32 = 289.
		myTexMapScript = (TextureMapScript)MainMenuButtonPlay.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (2 + (languageCodeSub * 4));
		myTexMapScript = (TextureMapScript)MainMenuButtonHighScores.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (34 + (languageCodeSub * 4));
		myTexMapScript = (TextureMapScript)MainMenuLanguageSelect.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (132 + (languageCodeSub * 8));
		myTexMapScript = (TextureMapScript)LanguageSelectTitle.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (132 + (languageCodeSub * 8));
		myTexMapScript = (TextureMapScript)MainMenuButtonOptions.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (3 + (languageCodeSub * 4));
		titleTextureScript.loadTextureMapImage (1 + (languageCodeSub * 4));
		myTexMapScript = (TextureMapScript)OptionsTitle.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (3 + (languageCodeSub * 4));
		myTexMapScript = (TextureMapScript)OptionsButtonResetScores.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (257 + (languageCodeSub * 16));
		myTexMapScript = (TextureMapScript)OptionsButtonCalibration.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (36 + (languageCodeSub * 4));
		myTexMapScript = (TextureMapScript)OptionsButtonBack.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (258 + (languageCodeSub * 16));
		OptionsAutoScoreSubmitText.text = Language.Get ("OPTIONS_LEADERBOARD_SUB");
		OptionsSoundsText.text = Language.Get ("OPTIONS_SOUNDS"); 
		OptionsCowFactsText.text = Language.Get ("OPTIONS_COW_FACTS");
		OptionsBetsyMessagesText.text = Language.Get ("OPTIONS_MESSAGES_FROM_BETSY");
		OptionsTapToChange.text = Language.Get ("TAP_NAME_TO_CHANGE");
		setTextFieldSizeAndMaterials ();
		// The game-over, reset, calibration, high-score and how-to-play labels are set only after
		// this 0.4 second wait, one frame or more after the options labels.
		yield return new WaitForSeconds (0.4f);
		myTexMapScript = (TextureMapScript)GameOverTitle.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (35 + (languageCodeSub * 4));
		GameOverTextScoreLabel.text = Language.Get ("SCORE:");
		GameOverTextHeightLabel.text = Language.Get ("HEIGHT_FT");
		GameOverTextSavesLabel.text = Language.Get ("SAVES:");
		GameOverTextBouncesLabel.text = Language.Get ("BOUNCES:");
		GameOverTextBouncesLabel.text = Language.Get ("BOUNCES:");
		GameOverTapToChange.text = Language.Get ("TAP_NAME_TO_CHANGE");
		myTexMapScript = (TextureMapScript)GameOverButtonPlayAgain.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (262 + (languageCodeSub * 16));
		myTexMapScript = (TextureMapScript)GameOverButtonMenu.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (260 + (languageCodeSub * 16));
		CutsceneText3.text = Language.Get ("TURN_COW_FACTS_OFF_IN");
		myTexMapScript = (TextureMapScript)ResetHighScoresResetText.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (257 + (languageCodeSub * 16));
		myTexMapScript = (TextureMapScript)ResetHighScoresScoresText.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (34 + (languageCodeSub * 4));
		myTexMapScript = (TextureMapScript)ResetHighScoresButtonYes.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (259 + (languageCodeSub * 16));
		myTexMapScript = (TextureMapScript)ResetHighScoresButtonNo.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (258 + (languageCodeSub * 16));
		// Uses elements 0 and 1 of the split, so splitStringInTwo must return at least two
		// entries.
		string[] tempArray = splitStringInTwo (Language.Get ("THIS_WILL_REMOVE_SCORES"));
		ResetScoresText1.text = tempArray [0];
		ResetScoresText2.text = tempArray [1];
		myTexMapScript = (TextureMapScript)CalibrationButtonBackText.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (258 + (languageCodeSub * 16));
		myTexMapScript = (TextureMapScript)CalibrationButtonSetText.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (261 + (languageCodeSub * 16));
		myTexMapScript = (TextureMapScript)CalibrationButtonResetText.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (257 + (languageCodeSub * 16));
		myTexMapScript = (TextureMapScript)CalibrationTitle.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (36 + (languageCodeSub * 4));
		CalibrationText.text = Language.Get ("HOLD_STRAIGHT");
		// The high-score labels are cached in string fields rather than written to text objects,
		// so they are in the current language whenever those strings are read.
		HighscoresHS_SCORES = Language.Get ("HS_SCORES");
		HighscoresHS_GAME_STATS = Language.Get ("HS_GAME_STATS");
		HighscoresHS_LOCAL = Language.Get ("HS_LOCAL");
		HighscoresHS_GLOBAL = Language.Get ("HS_GLOBAL");
		HighscoresHS_LAST_24 = Language.Get ("HS_LAST_24");
		HighscoresHS_LAST_WEEK = Language.Get ("HS_LAST_WEEK");
		HighscoresHS_ALLTIME = Language.Get ("HS_ALLTIME");	
		HighscoresSCORE = Language.Get ("SCORE:");
		HighscoresSAVES = Language.Get ("SAVES:");
		HighscoresHEIGHT = Language.Get ("HEIGHT:");
		HighscoresBOUNCES = Language.Get ("BOUNCES:");
		HighscoresMENU = Language.Get ("MENU");
		HighscoresMINUTES_PLAYED = Language.Get ("MINUTES_PLAYED");
		HighscoresCOW_PIES = Language.Get ("COW_PIES");
		HighscoresTOTALS_FOR_ALL_GAMES = Language.Get ("TOTALS_FOR_ALL_GAMES");
		HighscoresGAMES_PLAYED = Language.Get ("GAMES_PLAYED"); 
		myTexMapScript = (TextureMapScript)HowToPlayTitle.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (100 + (languageCodeSub * 4));
		HowToPlayText1.text = Language.Get ("STEER");
		HowToPlayText2.text = Language.Get ("AVOID_THESE");
		HowToPlayText3.text = Language.Get ("DISGUISES");
		HowToPlayText4.text = Language.Get ("BOOSTS");
		HowToPlayText5.text = Language.Get ("TAP_TO_SHOOT");
		myTexMapScript = (TextureMapScript)HowToPlayButtonBackText.transform.GetComponent ("TextureMapScript");
		myTexMapScript.loadTextureMapImage (258 + (languageCodeSub * 16));
		// The language-select buttons are labelled through the current language's strings, so
		// their names follow the active language.
		LanguageSelectButton1Text.text = Language.Get ("ENGLISH");
		LanguageSelectButton2Text.text = Language.Get ("CHINESE");
		LanguageSelectButton3Text.text = Language.Get ("GERMAN");
		LanguageSelectButton4Text.text = Language.Get ("FRENCH");
		LanguageSelectButton5Text.text = Language.Get ("ITALIAN");
		LanguageSelectButton6Text.text = Language.Get ("SPANISH");
		LanguageSelectButton7Text.text = Language.Get ("KOREAN");
		LanguageSelectButton8Text.text = Language.Get ("JAPANESE");
	}

	public IEnumerator downloadPlayerPicture ()
	{
		yield break;
	}

	/// <summary>
	/// Each call reloads the player prefs first and again at the end, so values saved by the name
	/// entry in the middle are what remain loaded.
	/// </summary>
	public IEnumerator MenuLoaded ()
	{
		loadPlayerPrefs ();
		disableAds ();
		VeganMeatsText.gameObject.SetActive (false);
		PurchaseNoAdsText.gameObject.SetActive (true);
		MainMenuMoreLivesText.gameObject.SetActive (true);
		ScoringBackground.enabled = false;
		// The purchase and more-lives checks on the main menu are skipped once the game is
		// purchased.
		if (GamePurchased != 1) {
			checkForMainMenuPurchasedGame ();
			checkForMainMenuMoreLives ();
		}
		updatePlaysLeftText ();
		// Tapping the name field waits 0.1 seconds, then starts the button click and opens the
		// keyboard.
		if (hitButton (GameOverNameEntryBackground, false)) {
			MenuButtonPressed = true;
			yield return new WaitForSeconds (0.1f);
			StartCoroutine (buttonClicked (true, GameOverNameEntryBackground));
			openKeyboardForNameEntry ();
		}
		// While the keyboard is open, each call copies its text into the name field. When it
		// reports done, the text is cut to 15 characters, so a 20-character entry keeps only its
		// first 15. The prefs are saved only if the name changed.
		if (keyboardIsDisplayed) {
			if (myKeyboard != null) {
				keyboardText = myKeyboard.text;
				GameOverNameEntry.text = keyboardText;
				if (myKeyboard.done) {
					keyboardIsDisplayed = false;
					if (keyboardText.Length > 15) {
						keyboardText = keyboardText.Substring (0, 15);
					}
					GameOverNameEntry.text = keyboardText;
					if (PlayerName != GameOverNameEntry.text) {
						PlayerName = GameOverNameEntry.text;
						savePlayerPrefs ();
					}
				}
			}
		}
		// The checks below run only on every buttonCheckMax-th call. With a maximum of 3, calls 1
		// and 2 exit here and call 3 resets the counter and tests the buttons.
		buttonCheckCtr++;
		if (buttonCheckCtr < buttonCheckMax)
			yield break;
		buttonCheckCtr = 0;
		if (hitButton (GameOverButtonMenu, false)) {
			MenuButtonPressed = true;
			StartCoroutine (closeGameOverAndDisplayMainMenu ());
			StartCoroutine (buttonClicked (true, GameOverButtonMenu));
		}
		// Play again is refused when no plays are left and the game is unpurchased. In that case a
		// boing sounds and the out-of-plays message is shown in the current language, which also
		// sets the language index and label again.
		if (hitButton (GameOverButtonPlayAgain, true) == true) {
			if (timesLeft <= 0 && GamePurchased == 0) {
				playBoing ();
				if (CurrentLanguageCode == "EN") {
					languageCodeSub = 0;
					MainMenuLanguageText.text = Language.Get ("ENGLISH");
					StartCoroutine (ShowMessage ("Out Of Plays", "", "Earn plays by pressing more plays or purchase the game for unlimited plays.", 0, 7, "MessageBackground"));
				} else if (CurrentLanguageCode == "ZH") {
					languageCodeSub = 1;
					MainMenuLanguageText.text = Language.Get ("CHINESE");
					StartCoroutine (ShowMessage ("出戏剧", "", "无戏剩余 赚取更多收益按更多 放或购买游戏无限播放。", 1, 4, "MessageBackground"));
				} else if (CurrentLanguageCode == "DE") {
					languageCodeSub = 2;
					MainMenuLanguageText.text = Language.Get ("GERMAN");
					StartCoroutine (ShowMessage ("Out Of Spielt", "", "Keine Spiele Rest. Mehr verdienen durch mehr Spiele Pressen oder Kauf das Spiel für unbegrenzte Spiele .", 0, 7, "MessageBackground"));
				} else if (CurrentLanguageCode == "FR") {
					languageCodeSub = 3;
					MainMenuLanguageText.text = Language.Get ("FRENCH");
					StartCoroutine (ShowMessage ("Out Of Plays", "", "Aucune Plays restante. Gagnez plus en appuyant sur Plus Plays ou Acheter le jeu illimité Plays .", 0, 7, "MessageBackground"));
				} else if (CurrentLanguageCode == "IT") {
					languageCodeSub = 4;
					MainMenuLanguageText.text = Language.Get ("ITALIAN");
					StartCoroutine (ShowMessage ("Fuori dei giochi", "", "No riproduzioni residue. Guadagnare di più si preme più ascolti no acquistare il gioco per illimitato gioca.", 0, 7, "MessageBackground"));
				} else if (CurrentLanguageCode == "ES") {
					languageCodeSub = 5;
					MainMenuLanguageText.text = Language.Get ("SPANISH");
					StartCoroutine (ShowMessage ("Fuera de las obras", "", "Sin reproducciones restantes. Gane Más oprimiendo Más Reproduce o Comprar Juego de ilimitado juegue.", 0, 7, "MessageBackground"));
				} else if (CurrentLanguageCode == "KO") {
					languageCodeSub = 6;
					MainMenuLanguageText.text = Language.Get ("KOREAN");
					StartCoroutine (ShowMessage ("재생 의 아웃", "", "어떤 연극 이 남은 없습니다. 더 재생 을 눌러 추가 적립 또는 무제한 재생 을위한게임 을 구입합니다.", 0, 7, "MessageBackground"));
				} else if (CurrentLanguageCode == "JA") {
					languageCodeSub = 7;
					MainMenuLanguageText.text = Language.Get ("JAPANESE");
					StartCoroutine (ShowMessage ("演劇のアウト", "", "なし劇は残りません 詳細プレイズを押すことにより さらにポイントを獲得しましょう\u200B\u200Bか 無制限の演劇のためのゲ ームを購入します。", 0, 7, "MessageBackground"));
				}
			} else if (GamePurchased == 1 || timesLeft > 0) {
				MenuButtonPressed = true;
				StartCoroutine (closeGameOverAndStartGame ());
				StartCoroutine (buttonClicked (true, GameOverButtonPlayAgain));
			}
		}
		// Reloading at the end picks up any name saved during this call before the next call runs.
		loadPlayerPrefs ();
	}
}

/*
 * Builds and runs the game's menu screens, and lays out the game from the screen size, using
 * fields shared across the partial GameController class. setupMainMenu turns on the main menu,
 * starts its effects and music, and sets the language labels. disableAds swaps the purchase
 * buttons and their labels by purchase state, and several screens call it. setupLevelsArray fills
 * the level types for the current difficulty and then shuffles them. showGameOver and
 * showHowToPlay are coroutines that step through fades and waits, so they must be started with
 * StartCoroutine. They end by setting CurrentGameMode and clearing MenuButtonPressed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	//FUNCTIONS

	public virtual IEnumerator setupMainMenu(bool checkForMessage)
	{
		// Player prefs load before any of the text or visibility below is set, so the labels and
		// buttons reflect the stored state.
		loadPlayerPrefs();
		PurchaseNoAdsText.gameObject.SetActive(true);
		MainMenuMoreLivesText.gameObject.SetActive(true);

		updatePlaysLeftText();
		// The purchase buttons were just turned on above; disableAds then hides or relabels them
		// by GamePurchased.
		disableAds();

		//disable all other game elements
		ScoringBackground.enabled = false;

		MainCamera2.enabled = true;

		//toggle visible mainmenu
		enableFields(MainMenuGroup, true);
		// With only Korean in use, the menu group is moved to the origin.
		if(oneLanguageOnly == true && CurrentLanguageCode == "KO")
		{
			MainMenuGroup.position = new Vector3(0, 0, 0);
		}
		MainMenuScriptObj.menuVisible(true);

		//kick off smoke and sizzle sound.
		playSizzle();
		MainMenuSmoke.GetComponent<ParticleEmitter>().emit = true;
		StartCoroutine(flameGrill());
		StartCoroutine(blinkEyes());
		StartCoroutine(moveTail());

		MainCameraScript.curBackground1LeftScript.startMove();
		MainCameraScript.curBackground1RightScript.startMove();

		// The music source is created on the first call and kept in the field, so later calls
		// reuse it and don't stack new sources.
		if(!MainMenuAudioSource)
		{
			MainMenuAudioSource = playAudioClip(MainMenuMusicClip, new Vector3(0, 0, 0), SoundFXVolume, true);
			MainMenuAudioSource.volume = SoundFXVolume;
		}

		// Only starts playback if it stopped, so returning to the menu doesn't restart the track.
		if(!MainMenuAudioSource.isPlaying)
		{
			MainMenuAudioSource.Play();
		}

		// Coroutine waits use scaled time, so these pauses stretch if Time.timeScale is changed.
		yield return new WaitForSeconds(0.4f);

		if(isFreeVersion)
		{
			updatePlaysLeftText();
			MainMenuTimesLeftText.enabled = true;
		}
		if(CurrentLanguageCode == "EN")
		{
			// languageCodeSub is the index of the current language, from 0 for EN to 7 for JA. A
			// code not listed here leaves it and the labels unchanged.
			languageCodeSub = 0;
			MainMenuLanguageText.text = Language.Get("ENGLISH");
			VeganMeatsText.text = "Vegan\nMeats";
			VeganMeatsText.color = Color.white;
		}
		else if(CurrentLanguageCode == "ZH")
		{
			languageCodeSub = 1;
			MainMenuLanguageText.text = Language.Get("CHINESE");
			VeganMeatsText.text = "素食肉\n类ç±»";

		}
		else if(CurrentLanguageCode == "DE")
		{
			languageCodeSub = 2;
			MainMenuLanguageText.text = Language.Get("GERMAN");
			VeganMeatsText.text = "Vegan\nMeats";

		}
		else if(CurrentLanguageCode == "FR")
		{
			languageCodeSub = 3;
			MainMenuLanguageText.text = Language.Get("FRENCH");
			VeganMeatsText.text = "Vegan\nMeats";
		}
		else if(CurrentLanguageCode == "IT")
		{
			languageCodeSub = 4;
			MainMenuLanguageText.text = Language.Get("ITALIAN");
			VeganMeatsText.text = "Vegan\nCarni";
		}
		else if(CurrentLanguageCode == "ES")
		{
			languageCodeSub = 5;
			MainMenuLanguageText.text = Language.Get("SPANISH");
			VeganMeatsText.text = "Veganos\nCarnes";
		}
		else if(CurrentLanguageCode == "KO")
		{
			languageCodeSub = 6;
			MainMenuLanguageText.text = Language.Get("KOREAN");
			VeganMeatsText.text = "채식\n고기ê¸°";
		}
		else if(CurrentLanguageCode == "JA")
		{
			languageCodeSub = 7;
			MainMenuLanguageText.text = Language.Get("JAPANESE");
			VeganMeatsText.text = "ビーガン\n肉nã\u0083³è\u0082\u0089";
		}

		// The mode switches to main menu only after the first 0.4 second wait, so input keyed on
		// the mode isn't handled during the intro.
		CurrentGameMode = GMMainMenu;

		yield return new WaitForSeconds(0.5f);

		// The title text appears 0.5 seconds after the mode change, about 0.9 seconds after the
		// menu starts.
		VeganMeatsText.gameObject.SetActive(true);
	}

	/// <summary>
	/// Returns a random order of 0..noOfEntries-1 as floats. Each value goes into a random slot
	/// that is still -1, retrying on taken slots. Example: 3 entries could give {2, 0, 1}. The
	/// passed array is replaced, not filled, so callers must use the return value. Zero entries
	/// returns an empty array.
	/// </summary>
	public virtual float[] setupLevelsOrder(float[] theArray, int noOfEntries)
	{
		bool levelSelector;
		levelSelector = false;
		float somerandomSub = 0;
		int randomSelectSub;
		int i;
		theArray = new float[noOfEntries];
		for(i = 0; i < noOfEntries; i = i + 1) //initialize each element to -1.  used later to test whether values are already in array
		{
			theArray[i] = -1;
		}
		for(i = 0; i < noOfEntries; i = i + 1)
		{
			levelSelector = false;
			// Rejection sampling: each pass of the outer loop fills exactly one free slot, so the
			// loop always ends. Late picks retry more often as free slots run out.
			while(levelSelector == false)
			{
				randomSelectSub = Random.Range(0, noOfEntries); //Random.Range is non-inclusive of the max
				if(theArray[randomSelectSub] == -1)
				{
					theArray[randomSelectSub] = somerandomSub;
					somerandomSub = somerandomSub + 1;
					levelSelector = true;
				}
			}
		}

		return theArray;
	}

	/// <summary>
	/// Shuffles 0..14 the same way as setupLevelsOrder, writing the same value at the same index in
	/// both arrays. cowFactsArray and cowMessagesArray therefore always hold identical orders. Only
	/// cowFactsArray is checked for free slots, which works because both arrays change together.
	/// </summary>
	public virtual void setupCowFactsOrder()
	{
		bool levelSelector;
		levelSelector = false;
		float somerandomSub = 0;
		int randomSelectSub;
		int i;
		int maxEntries;
		maxEntries = 15;
		cowFactsArray = new float[maxEntries];
		cowMessagesArray = new float[maxEntries];
		for(i = 0; i < maxEntries; i = i + 1) //initialize each element to -1.  used later to test whether values are already in array
		{
			cowFactsArray[i] = -1;
			cowMessagesArray[i] = -1;
		}
		for(i = 0; i < maxEntries; i = i + 1)
		{
			levelSelector = false;
			while(levelSelector == false)
			{
				randomSelectSub = Random.Range(0, maxEntries);
				if(cowFactsArray[randomSelectSub] == -1)
				{
					cowFactsArray[randomSelectSub] = somerandomSub;
					cowMessagesArray[randomSelectSub] = somerandomSub;
					somerandomSub = somerandomSub + 1;
					levelSelector = true;
				}

			}
		}
	}

	/// <summary>
	/// Scatters the first levelTypesForArray entries of levelTypes into random free slots of
	/// levelTypesToDisplayArray. Duplicates such as the repeated 7s each take their own slot.
	/// nextLevelSubscript is reset to 0 so reading starts from the front of the new order.
	/// </summary>
	public virtual void setupLevelsArray()
	{
		//this function builds a random order of the level types set up in setupLevelTypesForDifficulty
		float randomSubscriptSelect; //generated for each random select of element to populate array;
		bool added;
		int i = 0;

		// Must run first: it sets levelTypesForArray and levelTypes, which the fill loop below
		// reads.
		setupLevelTypesForDifficulty();

		nextLevelSubscript = 0;

		// Every slot is cleared to -1, including any beyond levelTypesForArray, so -1 marks a free
		// slot for the loop below.
		for(i = 0; i < levelTypesToDisplayArray.Length; i += 1)
		{
			levelTypesToDisplayArray[i] = -1;
		}
		//now you can get the final random array with a simple random assigner
		for(i = 0; i < levelTypesForArray; i = i + 1)
		{
			added = false;
			while(added == false)
			{
				// The int Range excludes its maximum, so the subscript lies in
				// 0..levelTypesForArray-1. levelTypesToDisplayArray must have at least that many
				// entries. Any entries past that count stay -1.
				randomSubscriptSelect = Random.Range(0, (int)levelTypesForArray);
				if(levelTypesToDisplayArray[(int)randomSubscriptSelect] == -1)
				{
					levelTypesToDisplayArray[(int)randomSubscriptSelect] = levelTypes[i];
					added = true;
				}
			}
		}
	}
	/*********************************************
	***********************Different Graphics Resolutions
	* ********************************************/
	public virtual void setupGraphicsResolution()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;

		// Height over width. A tall screen gives a value above 1 and falls in the .75 band. A
		// 1920x1080 landscape screen gives about 0.56 and falls in the .563 band.
		float ratioForUse = screenHeight / screenWidth;

		//first just cast to square off
		if(ratioForUse < .61f)
		{
			ratioForUse = .563f;
		}
		else if(ratioForUse < .71f)
		{
			ratioForUse = .667f;
		}
		else ratioForUse = .75f;

		// Example: 750x1334 gives factors of about 2.34 and 2.78, so width and height stretch by
		// different amounts.
		screenWidthMod = screenWidth / 320;
		screenHeightMod = screenHeight / 480;

		gamePausedPos.x = gamePausedPos.x * screenWidthMod;
		gamePausedPos.y = gamePausedPos.y * screenHeightMod;

		helpPos.x = helpPos.x * screenWidthMod;
		helpPos.y = helpPos.y * screenHeightMod;

		//cast guitextures
		GUITexture[] guitextures = FindObjectsOfType<GUITexture>();
		// Rect is a struct, so each change copies pixelInset, edits one field and writes it back.
		// Editing pixelInset in place would not compile.
		for (int i = 0; i < guitextures.Length; i++)
		{
			// In this band and in the last else, widths and x positions scale by the width factor,
			// and heights and y positions by the height factor.
			if(ratioForUse == .75f)
			{
				//small correction for everything's position
				float width = guitextures[i].pixelInset.width * screenWidthMod;
				Rect rect = guitextures[i].pixelInset;
				rect.width = width;
				guitextures[i].pixelInset = rect;

				float height = guitextures[i].pixelInset.height * screenHeightMod;
				Rect rect3 = guitextures[i].pixelInset;
				rect3.height = height;
				guitextures[i].pixelInset = rect3;

				//location
				float xLocation = guitextures[i].pixelInset.x * screenWidthMod;
				Rect rect4 = guitextures[i].pixelInset;
				rect4.x = xLocation;
				guitextures[i].pixelInset = rect4;

				float yLocation = guitextures[i].pixelInset.y * screenHeightMod;
				Rect rect5 = guitextures[i].pixelInset;
				rect5.y = yLocation;
				guitextures[i].pixelInset = rect5;

			}
			else if(ratioForUse == .563f)
			{
				// In the .563 band, all four values scale by the width factor, so textures keep
				// their shape on wide screens instead of stretching with height.
				float width = guitextures[i].pixelInset.width * screenWidthMod;
				Rect rect = guitextures[i].pixelInset;
				rect.width = width;
				guitextures[i].pixelInset = rect;

				float height = guitextures[i].pixelInset.height * screenWidthMod;
				Rect rect3 = guitextures[i].pixelInset;
				rect3.height = height;
				guitextures[i].pixelInset = rect3;

				//location
				float xLocation = guitextures[i].pixelInset.x * screenWidthMod;
				Rect rect4 = guitextures[i].pixelInset;
				rect4.x = xLocation;
				guitextures[i].pixelInset = rect4;

				float yLocation = guitextures[i].pixelInset.y * screenWidthMod;
				Rect rect5 = guitextures[i].pixelInset;
				rect5.y = yLocation;
				guitextures[i].pixelInset = rect5;
			}
			else
			{
				float width = guitextures[i].pixelInset.width * screenWidthMod;
				Rect rect = guitextures[i].pixelInset;
				rect.width = width;
				guitextures[i].pixelInset = rect;

				float height = guitextures[i].pixelInset.height * screenHeightMod;
				Rect rect3 = guitextures[i].pixelInset;
				rect3.height = height;
				guitextures[i].pixelInset = rect3;

				//location
				float xLocation = guitextures[i].pixelInset.x * screenWidthMod;
				Rect rect4 = guitextures[i].pixelInset;
				rect4.x = xLocation;
				guitextures[i].pixelInset = rect4;

				float yLocation = guitextures[i].pixelInset.y * screenHeightMod;
				Rect rect5 = guitextures[i].pixelInset;
				rect5.y = yLocation;
				guitextures[i].pixelInset = rect5;
			}

		}

		//cast guitexts
		GUIText[] guitexts = FindObjectsOfType<GUIText>();
		// GUIText offsets scale on each axis like the textures, whatever the band.
		for (int j = 0; j < guitexts.Length; j++)
		{
			float xOffset = guitexts[j].pixelOffset.x * screenWidthMod;
			Vector2 offset = guitexts[j].pixelOffset;
			offset.x = xOffset;
			guitexts[j].pixelOffset = offset;

			float yOffset = guitexts[j].pixelOffset.y * screenHeightMod;
			Vector2 offset2 = guitexts[j].pixelOffset;
			offset2.y = yOffset;
			guitexts[j].pixelOffset = offset2;

			//text scaling
			guitexts[j].fontSize = (int)(guitexts[j].fontSize * screenHeightMod);
			if(ratioForUse == .75f)
			{
				guitexts[j].fontSize = (int)(guitexts[j].fontSize * .95f);

			}

			// Any GUIText whose name contains CutsceneText has its font material colour set to
			// white.
			if(guitexts[j].name.IndexOf("CutsceneText") > -1)
			{
				guitexts[j].font.material.color = Color.white;
			}
		}

		//Special checks

		if(screenWidth / screenHeight >= .7f)
		{
			int xOf = 42;
			Vector2 offset33 = VeganMeatsText.rectTransform.anchoredPosition;
			offset33.x = xOf;
			VeganMeatsText.rectTransform.anchoredPosition = offset33;
		}

	}

	//*************************
	//LEVEL TYPES
	//The arrays
	//NOTE:
	//THE MAIN ARRAY GETS FILLED IN setupLevelsArray
	//***********************
	public virtual void setupLevelTypesForDifficulty()
	{
		if(TotalRowsForGame < 1)
		{
			levelTypesForArray = 6;
			levelTypes[0] = 1; //seeds
			levelTypes[1] = 2; //pigs
			levelTypes[2] = 8; //Burning Bush
			levelTypes[3] = 9;//Thorny Bush
			levelTypes[4] = 7; //empty
			levelTypes[5] = 7;//empty

		}
		else if(TotalRowsForGame < 5)
		{
			levelTypesForArray = 10;
			levelTypes[0] = 1; //seeds
			levelTypes[1] = 5; //water
			levelTypes[2] = 2; //pigs
			levelTypes[3] = 6; //moo
			levelTypes[4] = 8;//burning
			levelTypes[5] = 9;//thorny
			levelTypes[6] = 7; //empty
			levelTypes[7] = 7;
			levelTypes[8] = 7;
			levelTypes[9] = 7;

		}
		else
		{
			levelTypesForArray = 12;
			levelTypes[0] = 1; //seeds
			levelTypes[1] = 5; //water
			levelTypes[2] = 2; //pigs
			levelTypes[3] = 3; //Deliveries
			levelTypes[4] = 6; //moo
			levelTypes[5] = 8;//burning
			levelTypes[6] = 9;//thorny
			levelTypes[7] = 7; //empty
			levelTypes[8] = 7;
			levelTypes[9] = 7;
			levelTypes[10] = 7;
			levelTypes[11] = 7;

		}
	}

	//UI related
	public virtual IEnumerator showAutoScoreSubmitMessage()
	{
		showingAutoMessage = true;
		yield return new WaitForSeconds(0.7f);
		enableFields(AutoScoreSubGroup, true);
		slideObject(AutoScoreSubGroup, "forward");
	}

	/// <summary>
	/// The message slides back first, and its group is disabled one second later, after the slide
	/// has time to run. The shown flag is saved to PlayerPrefs as 1.
	/// </summary>
	public virtual IEnumerator setAutoButtonPressed(string buttonType)
	{
		//hide message
		slideObject(AutoScoreSubGroup, "back");
		ScoreSubmitAutoMessageShown = 1;
		PlayerPrefs.SetFloat("ScoreSubmitAutoMessageShown", ScoreSubmitAutoMessageShown);

		yield return new WaitForSeconds(1);

		enableFields(AutoScoreSubGroup, false);

		showingAutoMessage = false;
	}

	/// <summary>
	/// This deactivates the GameObject that holds this controller. While it is inactive, Unity
	/// stops its coroutines and Update calls.
	/// </summary>
	public virtual void SetPageVisible(bool isVisible)
	{
		gameObject.SetActive(isVisible);

	}

	public virtual void CloseMessage()
	{
	}

	/// <summary>
	/// GamePurchased 1 hides both purchase buttons and their labels show a two-line joke.
	/// GamePurchased 0 shows the buttons with offer labels. Any other value changes nothing. Both
	/// branches also set languageCodeSub and the language label, as setupMainMenu does.
	/// </summary>
	public virtual void disableAds()
	{
		if(GamePurchased == 1)
		{
			PurchaseNoAds.gameObject.SetActive(false);
			PurchaseNoAds.enabled = false;
			MainMenuMoreLives.enabled = false;
			MainMenuMoreLives.gameObject.SetActive(false);

			MainMenuMoreLivesText.gameObject.SetActive(true);
			PurchaseNoAdsText.gameObject.SetActive(true);
			// The plays-left counter is hidden only in the purchased branch.
			MainMenuTimesLeftText.gameObject.SetActive(false);

			if(CurrentLanguageCode == "EN")
			{
				languageCodeSub = 0;
				MainMenuLanguageText.text = Language.Get("ENGLISH");
				MainMenuMoreLivesText.text = "Why did\nthe cow\ncross\nthe road?";
				PurchaseNoAdsText.text = "To get\nto the\nudder\nside!";
			}
			else if(CurrentLanguageCode == "ZH")
			{
				languageCodeSub = 1;
				MainMenuLanguageText.text = Language.Get("CHINESE");
				MainMenuMoreLivesText.text = "为什么牛\n过马路?";
				PurchaseNoAdsText.text = "要获得\n乳房侧!";

			}
			else if(CurrentLanguageCode == "DE")
			{
				languageCodeSub = 2;
				MainMenuLanguageText.text = Language.Get("GERMAN");
				MainMenuMoreLivesText.text = "Warum hat\ndie Kuh\ndie Straße?";
				PurchaseNoAdsText.text = "Um auf\ndie Euter\nSeite!";

			}
			else if(CurrentLanguageCode == "FR")
			{
				languageCodeSub = 3;
				MainMenuLanguageText.text = Language.Get("FRENCH");
				MainMenuMoreLivesText.text = "Pourquoi la\nvache traverser\nla route?";
				PurchaseNoAdsText.text = "Pour arriver\nà côté\ndu pis!";
			}
			else if(CurrentLanguageCode == "IT")
			{
				languageCodeSub = 4;
				MainMenuLanguageText.text = Language.Get("ITALIAN");
				MainMenuMoreLivesText.text = "Perché la\nmucca attraversare\nla strada?";
				PurchaseNoAdsText.text = "Per arrivare\nal lato\ndella mammella!";
			}
			else if(CurrentLanguageCode == "ES")
			{
				languageCodeSub = 5;
				MainMenuLanguageText.text = Language.Get("SPANISH");
				MainMenuMoreLivesText.text = "¿Por qué\nla vaca cruzó\nla carretera?";
				PurchaseNoAdsText.text = "Para llegar\nal lado de\nla ubre!";
			}
			else if(CurrentLanguageCode == "KO")
			{
				languageCodeSub = 6;
				MainMenuLanguageText.text = Language.Get("KOREAN");
				MainMenuMoreLivesText.text = "왜 소 는 길\n을 건너 나요?";
				PurchaseNoAdsText.text = "유방 측에\n얻으려면!";
			}
			else if(CurrentLanguageCode == "JA")
			{
				languageCodeSub = 7;
				MainMenuLanguageText.text = Language.Get("JAPANESE");
				MainMenuMoreLivesText.text = "なぜ牛が道路\nを渡るのですか";
				PurchaseNoAdsText.text = "乳房側に取得\nするには!";
			}

		}
		else if(GamePurchased == 0)
		{
			if(CurrentLanguageCode == "EN")
			{
				languageCodeSub = 0;
				MainMenuLanguageText.text = Language.Get("ENGLISH");
				PurchaseNoAdsText.text = "No\nAds!";
				MainMenuMoreLivesText.text = "Five\nMore\nPlays!";
			}
			else if(CurrentLanguageCode == "ZH")
			{
				languageCodeSub = 1;
				MainMenuLanguageText.text = Language.Get("CHINESE");
				PurchaseNoAdsText.text = "没有广告!";
				MainMenuMoreLivesText.text = "五个戏剧!";

			}
			else if(CurrentLanguageCode == "DE")
			{
				languageCodeSub = 2;
				MainMenuLanguageText.text = Language.Get("GERMAN");
				PurchaseNoAdsText.text = "Keine\nWerbung!";
				MainMenuMoreLivesText.text = "Fünf\nmehr\nLeben!";

			}
			else if(CurrentLanguageCode == "FR")
			{
				languageCodeSub = 3;
				MainMenuLanguageText.text = Language.Get("FRENCH");
				PurchaseNoAdsText.text = "Pas de\npubs!";
				MainMenuMoreLivesText.text = "Cinq\nPlus\nPlays!";
			}
			else if(CurrentLanguageCode == "IT")
			{
				languageCodeSub = 4;
				MainMenuLanguageText.text = Language.Get("ITALIAN");
				PurchaseNoAdsText.text = "Nessuna\npubblicità!";
				MainMenuMoreLivesText.text = "Cinque\npiù\nascolti!";
			}
			else if(CurrentLanguageCode == "ES")
			{
				languageCodeSub = 5;
				MainMenuLanguageText.text = Language.Get("SPANISH");
				PurchaseNoAdsText.text = "Sin\nanuncios!";
				MainMenuMoreLivesText.text = "Cinco\nmás\njugadas!";
			}
			else if(CurrentLanguageCode == "KO")
			{
				languageCodeSub = 6;
				MainMenuLanguageText.text = Language.Get("KOREAN");
				PurchaseNoAdsText.text = "어떤 광고 가\n없습니다!";
				MainMenuMoreLivesText.text = "다섯 더\n재생!";
			}
			else if(CurrentLanguageCode == "JA")
			{
				languageCodeSub = 7;
				MainMenuLanguageText.text = Language.Get("JAPANESE");
				PurchaseNoAdsText.text = "広告\nなし!";
				MainMenuMoreLivesText.text = "さらに5\nつの演劇!";
			}

			PurchaseNoAds.gameObject.SetActive(true);
			MainMenuMoreLives.gameObject.SetActive(true);

			PurchaseNoAdsText.gameObject.SetActive(true);
			MainMenuMoreLivesText.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Game over sequence. It optionally shows a cow fact over a black fade, resets game objects,
	/// plays the next banjo clip, shows the game-over panel with the totals, and then changes mode.
	/// The waits run 5+1 seconds with facts or 1.5 without, then 1.5 and 1 more.
	/// </summary>
	public virtual IEnumerator showGameOver() //code containing gameover events
	{
		PurchaseNoAds.gameObject.SetActive(false);
		MainMenuMoreLives.gameObject.SetActive(false);
		PurchaseNoAdsText.gameObject.SetActive(false);
		MainMenuMoreLivesText.gameObject.SetActive(false);
		// The buttons were just hidden. disableAds turns them back on only when GamePurchased is
		// 0.
		disableAds();

		//*************************************
		//*******FORCE CAMERA TO MIDDLE LOCATION FOR BACKGROUND
		//*************************************

		float ThisLocation = MainCameraTransform.position.y;
		// The dark background moves to the camera's current height so it covers the view wherever
		// the camera stopped.
		Vector3 TheyLocation = DarkBackgroundTransform.position;
		TheyLocation.y = ThisLocation;
		DarkBackgroundTransform.position = TheyLocation;

		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0); //initialize the grey
		VeganMeatsText.gameObject.SetActive(false);
		if(ShowFacts != 0)
		{
			fadeBackground(DarkBackgroundTexture, false, "GUITexture"); //fade out the foreground texture //Initializes it
			Color darkColor = DarkBackgroundTexture.GetComponent<GUITexture>().color;
			// Alpha is forced to 1 after the fade starts, so the screen goes black at once before
			// fading in the other direction.
			darkColor.a = 1; //instantly set it black
			DarkBackgroundTexture.GetComponent<GUITexture>().color = darkColor;
			DarkBackgroundTexture.enabled = true;
			fadeBackground(DarkBackgroundTexture, true, "GUITexture");

			Vector3 cutscenePosition = CutsceneGroup.position;
			// x 0 brings the cutscene group on screen. It is moved back to x 50 after the facts.
			cutscenePosition.x = 0; //moves it into main screen
			CutsceneGroup.position = cutscenePosition;

			getCowFact(); //tells the next cutscene fact
			enableFields(CutsceneGroup, true);
			yield return new WaitForSeconds(5);
			//fades background black to foreground any text that's present in showing facts
			fadeBackground(DarkBackgroundTexture, false, "GUITexture");
			yield return new WaitForSeconds(1);
		}
		else
		{
			fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
			fadeBackground(DarkBackgroundTexture, false, "GUITexture");
			yield return new WaitForSeconds(1.5f);
		}

		//turnoff the play button, etc - all of the objects that need to go away in gameover.

		resetObjects();
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);

		if(ShowFacts != 0)
		{
			Vector3 cutscenePosition2 = CutsceneGroup.position;
			cutscenePosition2.x = 50;
			CutsceneGroup.position = cutscenePosition2;
			enableFields(CutsceneGroup, false);
		}
		// Cycles 1, 2, 3, 1 across game overs. A starting value of 0 plays Banjo1 first.
		BanjoCtr = BanjoCtr + 1;
		if(BanjoCtr > 3) BanjoCtr = 1;
		if(BanjoCtr == 1) playAudioClip(Banjo1, Vector3.zero, SoundFXVolume, false);
		if(BanjoCtr == 2) playAudioClip(Banjo2, Vector3.zero, SoundFXVolume, false);
		if(BanjoCtr == 3) playAudioClip(Banjo3, Vector3.zero, SoundFXVolume, false);


		GuiSavesText1.enabled = false;
		GuiScoreText.enabled = false;
		GuiHeightText.enabled = false;
		GuiMessagingText.enabled = false;
		ScoringBackground.enabled = false;
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;

		enableFields(GameOverGroup, true);

		if(isFreeVersion == false)
		{
			GameOverTimesLeft.enabled = false;
			GameOverTimesLeft2.enabled = false;
			GameOverPostYourScoreMorePlays.enabled = false;
		}

		//Make sure game over display is centered on x axis
		Vector3 gameOverPosition = GameOverGroup.position;
		gameOverPosition.x = 0;
		GameOverGroup.position = gameOverPosition;

		//Display the current player's scores.
		GameOverTextScore.text = TotalScore.ToString("n0");
		GameOverTextHeight.text = TotalHeight.ToString("n0");
		GameOverTextSaves.text = TotalSaves.ToString("n0");
		GameOverTextBounces.text = TotalBounces.ToString("n0");

		GameOverNameEntry.text = PlayerName;

		yield return new WaitForSeconds(1.5f);

		//********************
		//PART 15 - Prepare to Go Back to Main Menu
		//********************
		HoldCurrentGameMode = CurrentGameMode;
		CurrentGameMode = GMGameOver;
		MainCameraScript.pauseBackgrounds();

		yield return new WaitForSeconds(1);
		// MenuButtonPressed is cleared only after the last one-second wait, so menu input stays
		// off until the panel has settled.
		MenuButtonPressed = false;
	}

	public virtual void showGlobalHighScoreMessage(string message)
	{
		GameOverHighScoreMessage.text = message;
	}
	public virtual void showGlobalHighScoreMessageLocal(string message)
	{
		GameOverHighScoreMessageLocal.text = message;
	}

	/// <summary>
	/// Hides the purchase buttons and their labels, switches to the high scores mode and turns on
	/// its display before it sets itself up.
	/// </summary>
	public virtual void showHighScores(string gameMode)
	{
		PurchaseNoAds.gameObject.SetActive(false);
		MainMenuMoreLives.gameObject.SetActive(false);
		PurchaseNoAdsText.gameObject.SetActive(false);
		MainMenuMoreLivesText.gameObject.SetActive(false);

		CurrentGameMode = GMHighScores;
		MenuButtonPressed = false;
		HighScoresDisplay.gameObject.active = true;
		HighScoresMenuScript.InitHighScores();
	}
	//This has been updated to where it doesn't need to know where
	//you came from, but just tracks about where you are.
	public virtual IEnumerator showHowToPlay()
	{
		VeganMeatsText.gameObject.SetActive(false);
		HoldHowToPlayMode = CurrentGameMode;

		PurchaseNoAds.gameObject.SetActive(false);
		MainMenuMoreLives.gameObject.SetActive(false);
		PurchaseNoAdsText.gameObject.SetActive(false);
		MainMenuMoreLivesText.gameObject.SetActive(false);

		if(HoldHowToPlayMode == GMSaveBetsy)
		{
			//If user is asking to see info from the Pause game screen, we need to make sure they won't do anything else but back out of the page.
			if(PauseCtr == 0)
			{
				StartCoroutine(flashMessage("You have already stopped the...", "game the maximum of 3 times.", false, false));
				yield break; //exit routine
			}
			else //otherwise freeze physics and pause the game.
			{
				StartCoroutine(pauseGame(false));

				// Kinematic stops physics from moving the player while the page is open.
				ThePlayer.GetComponent<Rigidbody>().isKinematic = true;

				fadeBackground(DarkBackgroundTexture, false, "GUITexture");

			}
		}

		//If player selected the How To Play button on the Main Menu, we need to clean a few things up.
		if(HoldHowToPlayMode == GMMainMenu)
		{
			StartCoroutine(stopSizzle(true));
			HowToPlayButton.enabled = false;

			fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
			yield return new WaitForSeconds(0.8f);
			fadeBackground(DarkBackgroundTexture, false, "GUITexture");

			// The main menu is turned off only after the 0.8 second wait, so the background fade
			// runs first.
			disableMainMenu();

		}

		//show How to Play- just slide in the foreground..
		enableFields(HowToPlayGroup, true);
		slideObject(HowToPlayGroup, "forward");

		CurrentGameMode = GMHowToPlay;
		yield return new WaitForSeconds(2);
		// Time.timeScale is set to 0 only after the 2 second wait. WaitForSeconds runs on scaled
		// time and would never finish with a time scale of 0.
		if(HoldHowToPlayMode == GMSaveBetsy) Time.timeScale = 0;
		MenuButtonPressed = false;
	}
}

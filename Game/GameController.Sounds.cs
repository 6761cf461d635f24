/*
 * Loads level data, saved player settings and lifetime stats, and runs the game's sound, pause and
 * menu-animation helpers. Almost every sound goes through playAudioClip, which spawns a temporary
 * AudioSource on a new GameObject. One-shot sources destroy themselves after their clip ends,
 * while looping ones are cached in fields such as GrinderAudioSource and LoopingAudioSource.
 * optionsButtonHit and pauseGame later mute or restore those cached sources. SoundFXVolume, read
 * by loadPlayerPrefs, sets the volume of nearly every sound, so preferences should be loaded
 * before sounds play. The IEnumerator methods only run when started through StartCoroutine.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

public partial class GameController : MonoBehaviour {

	/// <summary>
	/// Fills six level arrays, one per level family, by loading each named level through
	/// levelsScriptObj and parsing it with convertLevelFromStringToArray. The loop counts must
	/// match the array sizes allocated just below. Raising a count without growing its array throws
	/// IndexOutOfRangeException.
	/// </summary>
	public virtual void initGameLevelsArrays (){

		hazardLevelsArray = new Array[15];
		platformLevelsArray = new Array[15];
		beginningLevelsArray = new Array[4];
		meatFactoryLevelsArray = new Array[4];
		calibrationLevelsArray = new Array[1];
		testLevelsArray = new Array[1];
		var levelIndexUsed = 0;
		for (var loopCtr = 0; loopCtr < 15; loopCtr++) {
			// levelIndexUsed runs one ahead of loopCtr, so the level names are 1-based: loopCtr 0
			// loads "HazardLevel1" and loopCtr 14 loads "HazardLevel15".
			levelIndexUsed ++;			

			nextLevel = "HazardLevel"+levelIndexUsed.ToString();
			levelString = levelsScriptObj.LoadGameLevel(nextLevel);
			hazardLevelsArray[loopCtr] = convertLevelFromStringToArray(levelString);
		}
		levelIndexUsed = 0;
		for (var loopCtr = 0; loopCtr < 15; loopCtr++) {
			levelIndexUsed ++;			
			
			nextLevel = "PlatformsLevel"+levelIndexUsed.ToString();
			levelString = levelsScriptObj.LoadGameLevel(nextLevel);
			platformLevelsArray[loopCtr] = convertLevelFromStringToArray(levelString);
		}
		levelIndexUsed = 0;
		for (var loopCtr = 0; loopCtr < 4; loopCtr++) {
			levelIndexUsed ++;			
			
			nextLevel = "BeginningHazardLevel"+levelIndexUsed.ToString();
			levelString = levelsScriptObj.LoadGameLevel(nextLevel);
			beginningLevelsArray[loopCtr] = convertLevelFromStringToArray(levelString);
		}
		levelIndexUsed = 0;
		for (var loopCtr = 0; loopCtr < 4; loopCtr++) {
			levelIndexUsed ++;			
			
			nextLevel = "MeatFactoryLevel"+levelIndexUsed.ToString();
			levelString = levelsScriptObj.LoadGameLevel(nextLevel);
			meatFactoryLevelsArray[loopCtr] = convertLevelFromStringToArray(levelString);
		}
		levelIndexUsed = 0;
		for (var loopCtr = 0; loopCtr < 1; loopCtr++) {
			levelIndexUsed ++;			
			
			nextLevel = "CalibrationLevel"+levelIndexUsed.ToString();
			levelString = levelsScriptObj.LoadGameLevel(nextLevel);
			calibrationLevelsArray[loopCtr] = convertLevelFromStringToArray(levelString);
		}
		levelIndexUsed = 0;
		for (var loopCtr = 0; loopCtr < 1; loopCtr++) {
			levelIndexUsed ++;			
			
			nextLevel = "TestLevel"+levelIndexUsed.ToString();
			levelString = levelsScriptObj.LoadGameLevel(nextLevel);
			testLevelsArray[loopCtr] = convertLevelFromStringToArray(levelString);
		}

		// nextLevel and levelString are shared fields used only as scratch here, so they are
		// emptied once every family is loaded.
		levelString = "";
		nextLevel = "";		
	}

	/// <summary>
	/// Marks every slot of the passed array as -1, in place. The loop counter is the shared field
	/// aryCtr, which is left equal to the array length afterwards.
	/// </summary>
	public virtual void initializeArray (float[] curArray){
		for (aryCtr = 0; aryCtr < curArray.Length; aryCtr++) {
			curArray[(int)aryCtr] = -1;
		}
	}

	/// <summary>
	/// Checks only that each character belongs to the allowed set, not its position or count. So
	/// "-.5" and "1.2.3" both return true, while "1e5" and " 1" return false.
	/// </summary>
	public virtual bool IsNumeric(string sText)
	{
		string ValidChars = "0123456789.-";
		bool IsNumber = true;
		string Char;
		
		// Null and empty input return false before the loop; otherwise an empty string would pass
		// as numeric.
		if (sText == null || sText == "") return false;
	
		for (var i = 0; i < sText.Length; i++) 
		{ 
			Char = sText.Substring(i, 1); 
			if (ValidChars.IndexOf(Char) == -1)
			{
				IsNumber = false;
				break;
			};
		};
		return IsNumber;  
	} 

	public virtual void loadPlayerPrefs (){
		
		// The play-count limits are only read for the free version; in other builds timesPlayed
		// and timesLeft keep whatever values they already hold. A first run in the free version
		// starts with timesLeft equal to maxTimesPlayed.
		if (isFreeVersion) {						
			timesPlayed = PlayerPrefs.GetFloat("timesPlayed", 0);
			timesLeft = PlayerPrefs.GetFloat("timesLeft", maxTimesPlayed);
		}
		

		// Each read supplies a default for a first run: sound at full volume, facts, messages and
		// auto score submit on, and no calibration offset.
		CurrentLanguageCode = PlayerPrefs.GetString("CurrentLanguageCode", "");
		ScoreSubmitAutoMessageShown = PlayerPrefs.GetFloat("ScoreSubmitAutoMessageShown", 0);
		GameHasBeenRated = PlayerPrefs.GetFloat("GameHasBeenRated", 0);
		LastViewDate = PlayerPrefs.GetString("LastViewDate", "99/99");
		SoundFXVolume = PlayerPrefs.GetFloat("SoundFXVolume", 1.0f);
		ShowFacts = PlayerPrefs.GetFloat("ShowFacts", 1);
		ShowMessages = PlayerPrefs.GetFloat("ShowMessages", 1);
		ScoreSubmitAuto = PlayerPrefs.GetFloat("ScoreSubmitAuto", 1);
		PlayerName = PlayerPrefs.GetString("lastPlayerName", ""); 
		CalibrationAmt = PlayerPrefs.GetFloat("CalibrationAmt", 0.0f);
		GamePurchased = PlayerPrefs.GetInt("GamePurchased", 0);
		ShowShootingMessage = PlayerPrefs.GetFloat("ShowShootingMessage", 1);

		// A blank saved name is replaced with the localized default name, which is written back
		// under "lastPlayerName" so later loads find it.
		if (PlayerName == "") {
			PlayerName = Language.Get("PLAYER_NAME");
			PlayerPrefs.SetString("lastPlayerName", PlayerName);
		}

		//Save Betsy stats
		SBTotalDeathsByGrill = PlayerPrefs.GetFloat("SBTotalDeathsByGrill", 0 );
		SBTotalDeathsByGrinder = PlayerPrefs.GetFloat("SBTotalDeathsByGrinder", 0 );
		SBTotalDeathsByRoadKill = PlayerPrefs.GetFloat("SBTotalDeathsByRoadKill", 0);
		SBTotalDeathsByTornado = PlayerPrefs.GetFloat("SBTotalDeathsByTornado", 0 );
		SBTotalDeathsByElectricFence = PlayerPrefs.GetFloat("SBTotalDeathsByElectricFence", 0 );
		SBTotalDeathsByButcher = PlayerPrefs.GetFloat("SBTotalDeathsByButcher", 0 );
		SBTotalDeathsByTRex = PlayerPrefs.GetFloat("SBTotalDeathsByTRex", 0 );
		SBTotalDeathsByMeatFactory = PlayerPrefs.GetFloat("SBTotalDeathsByMeatFactory", 0 );
		SBTotalGamesPlayed = PlayerPrefs.GetFloat("SBTotalGamesPlayed", 0 );
		SBTotalScoreForAllGames = PlayerPrefs.GetFloat("SBTotalScoreForAllGames", 0 );
		SBTotalOverallBounces = PlayerPrefs.GetFloat("SBTotalOverallBounces", 0 );
		SBTotalOverallHeight = PlayerPrefs.GetFloat("SBTotalOverallHeight", 0 );
		SBTotalOverallSaves = PlayerPrefs.GetFloat("SBTotalOverallSaves", 0 );
		SBHighestScore = PlayerPrefs.GetFloat("SBHighestScore", 0 );
		SBMostSavesInOneGame = PlayerPrefs.GetFloat("SBMostSavesInOneGame", 0 );
		SBLowestScore = PlayerPrefs.GetFloat("SBLowestScore", 0 );
		SBTotalMinutesPlayed = PlayerPrefs.GetFloat("SBTotalMinutesPlayed", 0 );
		SBTotalCowPies = PlayerPrefs.GetFloat("SBTotalCowPies", 0 );
		SBTotalMoos = PlayerPrefs.GetFloat("SBTotalMoos", 0 );
		SBLongestTimePlayed = PlayerPrefs.GetFloat("SBLongestTimePlayed", 0 );
		SBShortestTimePlayed = PlayerPrefs.GetFloat("SBShortestTimePlayed", 0 );
		SBTotalHelicopters = PlayerPrefs.GetFloat("SBTotalHelicopters", 0 );
		SBTotalWings = PlayerPrefs.GetFloat("SBTotalWings", 0 );
		SBTotalSprings = PlayerPrefs.GetFloat("SBTotalSprings", 0 );
		SBTotalPogoSticks = PlayerPrefs.GetFloat("SBTotalPogoSticks", 0 );
		SBTotalHaystacks = PlayerPrefs.GetFloat("SBTotalHaystacks", 0 );
		SBTotalHorseCostumes = PlayerPrefs.GetFloat("SBTotalHorseCostumes", 0 );
		SBTotalHeightOneGame = PlayerPrefs.GetFloat("SBTotalHeightOneGame", 0 );
		SBTotalBouncesOneGame = PlayerPrefs.GetFloat("SBTotalBouncesOneGame", 0 );
		
	}

	/// <summary>
	/// Appends to holdForeignText each character of newText that it does not yet contain, keeping
	/// first-seen order. For example, "ab" plus newText "abca " becomes "abc ". The result is
	/// logged so the collected character set can be read from the console. A null newText throws.
	/// </summary>
	public virtual void makeForeignTextString (string newText){
		for (int i = 0; i < newText.Length; i++) {
			if (holdForeignText.IndexOf(newText[i]) < 0) {
				holdForeignText += newText[i];
			}
		}
		Debug.Log(holdForeignText);
	}

	/// <summary>
	/// Starts one looping warning sound for a sighted hazard, then pulses its volume every 0.2
	/// seconds until the player's bottom position reaches the hazard. It returns at once when sound
	/// is off or another looping warning is already playing, so only one runs at a time.
	/// </summary>
	public virtual IEnumerator monitorForHazardSoundPlaying (float objectType, float objectYPos){
		
		float volStep = 0;
		float volCtr = 0;

		if (SoundFXVolume == 0 || isLoopingAudio) {

			yield break;
			
		} else {

			// An objectType that matches none of these leaves isLoopingAudio false, so the pulsing
			// loop below is skipped and the coroutine ends.
			if (objectType == GOGrinder) {
				playLoopingAudio(GrinderSighted);
				isLoopingAudio = true;

			} else if (objectType == GOGrill) {
				playLoopingAudio(Sizzle);
				isLoopingAudio = true;

			} else if (objectType == GOButcher) {
				playLoopingAudio(ButcherSighted);
				isLoopingAudio = true;

			} else if (objectType == GOTRex) {
				playLoopingAudio(TRexSighted);
				isLoopingAudio = true;

			} else if (objectType == GOMeatFactory) {
				playLoopingAudio(MeatFactorySighted);
				isLoopingAudio = true;

			} else if (objectType == GOElectricFence) {
				playLoopingAudio(ElectricFenceSighted);
				isLoopingAudio = true;

			} else if (objectType == GOTornado) {
				playLoopingAudio(TornadoSighted);
				isLoopingAudio = true;
			}

			if (isLoopingAudio) {

				//Have Sound fluctuate between low and high
				var holdVol = LoopingAudioSource.volume;
				// The step is a tenth of the starting volume, which playLoopingAudio has just set
				// to SoundFXVolume. At volume 1 the step is -0.1.
				volStep = -(holdVol / 10);
				volCtr = 0.0f;
			} 
			
			while (isLoopingAudio) {
			
				volCtr ++;
				// Seven ticks go one way, then the step flips. Starting at 1.0, the volume falls
				// to 0.3 by the seventh tick, rises back to 1.0 over the next seven, and keeps
				// cycling between those values.
				if (volCtr > 7) {
					volCtr = 1;
					volStep = -volStep;
				}
			
				LoopingAudioSource.volume += volStep;
			
				// objectYPos is a copy taken when the coroutine starts, so the loop ends when
				// CurBottomYPos rises to or past it, or when isLoopingAudio becomes false.
				if (objectYPos <= CurBottomYPos) {

					isLoopingAudio = false;	
					StartCoroutine(stopLoopingAudio(true));
					break;
				}
				
				yield return new WaitForSeconds (.2f);
				
			}//End of while
			
		}
	}

	/// <summary>
	/// Animates the main-menu cow tail by swapping its material between numbered frames, for as
	/// long as CurrentGameMode stays GMMainMenu. Each pass picks a random wag style and,
	/// afterwards, new random parameters for the next pass.
	/// </summary>
	public virtual IEnumerator moveTail(){

		// The int overload of Random.Range excludes its maximum, so wagType is 1 to 10. Values 6
		// to 10 (50%) just wait, 1 to 3 (30%) give a quick wag, and 4 or 5 (20%) give a slow wag.
		wagType = UnityEngine.Random.Range (1,11);

		cowTailCtr = 6;
		cowTailDir = -1;

		ranWagSpeed = .1f;
		wagStages = 12;

		while (CurrentGameMode == GMMainMenu) {

			if (wagType > 5)  {//50% wag

				tempFloat = ranWagSpeed * 3;

				yield return new WaitForSeconds(0.7f);

			} else if (wagType < 4) {//30% quick wag

				// The quick wag only uses frames 2 to 5, so the counter is clamped into that range
				// first. A counter of 6 left by a slow wag becomes 5.
				if (cowTailCtr < 2) cowTailCtr = 2;
				if (cowTailCtr > 5) cowTailCtr = 5;

				for (loopCtr = 1; loopCtr <= 6; loopCtr++) {

					// The mode is checked again on each step, so leaving the menu stops the
					// animation within one wait.
					if (CurrentGameMode != GMMainMenu) {
						break;
					}

					tempFloat = ranWagSpeed + 0.02f;

					yield return new WaitForSeconds (0.3f);
					
					if (cowTailCtr == 2) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail2;
					} else if (cowTailCtr == 3) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail3;
					} else if (cowTailCtr == 4) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail4;
					} else if (cowTailCtr == 5) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail5;
					}

					// The direction reverses at the end frames, so the tail swings back and forth,
					// for example 5, 4, 3, 2, 3, 4 over the six steps.
					if (cowTailCtr == 5) cowCtrDir = -1;
					if (cowTailCtr == 2) cowCtrDir = 1;

					cowTailCtr = cowTailCtr + cowCtrDir;
				}//End of for

			} else {//20% slow wag

				// The slow wag covers all six frames, 0.2 seconds each, reversing at frames 6 and
				// 1. It runs for 12 or 24 steps.
				for (loopCtr = 1; loopCtr <= wagStages; loopCtr++) {

					if (CurrentGameMode != GMMainMenu) {
						break;
					}					

					yield return new WaitForSeconds(0.2f);
					
					if (cowTailCtr == 1) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail1;
					} else if (cowTailCtr == 2) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail2;
					} else if (cowTailCtr == 3) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail3;
					} else if (cowTailCtr == 4) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail4;
					} else if (cowTailCtr == 5) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail5;
					} else if (cowTailCtr == 6) {
						MainMenuCowTail.GetComponent<Renderer>().material= MainMenuCowTail6;
					}

					if (cowTailCtr == 6) cowCtrDir = -1;
					if (cowTailCtr == 1) cowCtrDir = 1;

					cowTailCtr = cowTailCtr + cowCtrDir;

				}//End of for

			}

			
			// Range(20, 26) gives an int from 20 to 25, so ranWagSpeed becomes 0.20 to 0.25.
			ranWagSpeed = UnityEngine.Random.Range(20, 26);
			ranWagSpeed = ranWagSpeed / 100;
			
			wagStages = 12;
			// ranRangeVar is 1 or 2, so the next slow wag has a 50% chance of running 24 steps
			// instead of 12.
			ranRangeVar = UnityEngine.Random.Range(1, 3);
			if (ranRangeVar == 1) wagStages = 24;
			
			wagType = UnityEngine.Random.Range (1,11);

		}//End of while

	}//End of moveTail

	/// <summary>
	/// The typed text is not read here; it has to be read back from the myKeyboard handle.
	/// </summary>
	public virtual void openKeyboardForNameEntry(){

		myKeyboard = TouchScreenKeyboard.Open(PlayerName, TouchScreenKeyboardType.Default);

		keyboardIsDisplayed = true;
		MenuButtonPressed = false;
	}

	/// <summary>
	/// Each button sets its option flag and saves it to PlayerPrefs at once. The options buttons
	/// are then redrawn to match. An unknown button string changes nothing but still redraws them.
	/// </summary>
	public virtual void optionsButtonHit (string buttonType){

		switch (buttonType) {
		case "ScoreSubmitAuto":
			ScoreSubmitAuto = 1;
			PlayerPrefs.SetFloat("ScoreSubmitAuto", ScoreSubmitAuto);			
			break;

		case "ScoresSubmitOff":
			ScoreSubmitAuto = 0;
			PlayerPrefs.SetFloat("ScoreSubmitAuto", ScoreSubmitAuto);
			break;

		// The new volume is pushed to every cached looping source that exists, so sounds already
		// playing change at once. Unity's implicit bool check skips sources that were never
		// created or have been destroyed.
		case "SoundsOn":
			SoundFXVolume = 1;			
			if (MainMenuAudioSource) MainMenuAudioSource.volume = SoundFXVolume;
			if (SizzleAudioSource) SizzleAudioSource.volume = SoundFXVolume;
			if (MeatFactoryAudioSource) MeatFactoryAudioSource.volume = SoundFXVolume;
			if (ElectricityAudioSource) ElectricityAudioSource.volume = SoundFXVolume;
			if (LoopingAudioSource) LoopingAudioSource.volume = SoundFXVolume;
			PlayerPrefs.SetFloat("SoundFXVolume", SoundFXVolume);		
			break;

		case "SoundsOff":
			SoundFXVolume = 0;
			if (MainMenuAudioSource) MainMenuAudioSource.volume = SoundFXVolume;
			if (SizzleAudioSource) SizzleAudioSource.volume = SoundFXVolume;
			if (MeatFactoryAudioSource) MeatFactoryAudioSource.volume = SoundFXVolume;
			if (ElectricityAudioSource) ElectricityAudioSource.volume = SoundFXVolume;
			if (LoopingAudioSource) LoopingAudioSource.volume = SoundFXVolume;
			PlayerPrefs.SetFloat("SoundFXVolume", SoundFXVolume);
			break;
		case "FactsOn":
			ShowFacts = 1;			
			PlayerPrefs.SetFloat("ShowFacts", ShowFacts);		
			break;

		case "FactsOff":
			ShowFacts = 0;
			PlayerPrefs.SetFloat("ShowFacts", ShowFacts);
			break;
		case "MessagesOn":
			ShowMessages = 1;			
			PlayerPrefs.SetFloat("ShowMessages", ShowMessages);		
			break;

		case "MessagesOff":
			ShowMessages = 0;
			PlayerPrefs.SetFloat("ShowMessages", ShowMessages);
			break;
		}				
		
		showOptionsButtons();

	}
	
	/// <summary>
	/// Toggles between paused and running. Pausing uses up one of the remaining PauseCtr pauses,
	/// mutes the looping sources and, when showPause is true, shows the pause panel and freezes
	/// time. Resuming restores time and volumes and returns to GMSaveBetsy.
	/// </summary>
	public virtual IEnumerator pauseGame(bool showPause){

		
		// The purchase buttons are hidden on every call, including the early returns below.
		PurchaseNoAds.gameObject.SetActive (false);
		MainMenuMoreLives.gameObject.SetActive (false);
		
		PurchaseNoAdsText.gameObject.SetActive (false);
		MainMenuMoreLivesText.gameObject.SetActive (false);
		
		// While the shooting message is shown, pausing and resuming are both ignored.
		if (isShowingShootingMessage) yield break;
		
		if (!GameIsPaused) {

			// With no pauses left the game keeps running and a message is flashed after 0.3
			// seconds. The wait runs in scaled time, which is not frozen on this path.
			if (PauseCtr == 0) {
				var FlashMessage = false;
				yield return new WaitForSeconds(0.3f);
				StartCoroutine(flashMessage("You have already paused the...", 
				                            "game the maximum of 3 times.", FlashMessage, false));
				yield break;
			}

			// PauseCtr counts the pauses still allowed. For example, 3 becomes 2 and the panel
			// reads "2 more times."
			PauseCtr = PauseCtr - 1;

			if (SizzleAudioSource) SizzleAudioSource.volume = 0;
			if (MeatFactoryAudioSource) MeatFactoryAudioSource.volume = 0;
			if (ElectricityAudioSource) ElectricityAudioSource.volume = 0;
			if (GrinderAudioSource) GrinderAudioSource.volume = 0;
			if (LoopingAudioSource) LoopingAudioSource.volume = 0;

			GamePausedText.text = PauseCtr.ToString() + " more times.";
				
			playAudioClip(ButtonClickAudio, Vector3.zero, SoundFXVolume, false);

			if (showPause) {

				enableFields (GamePausedGroup, true );
				GamePausedGroup.position = new Vector3(0, GamePausedGroup.position.y, GamePausedGroup.position.z);
				// Time is frozen only when the panel is shown. With showPause false, the game is
				// flagged as paused but keeps running.
				Time.timeScale = 0;

				MenuButtonPressed = false;

			}

			GameIsPaused = true;	

			CurrentGameMode = GMGamePaused;
			MenuButtonPressed = false;
			
		} else {

			// Resuming sets the scale to timeScaleSpeed rather than 1, so any speed setting in
			// effect is kept.
			Time.timeScale = timeScaleSpeed;

			if (SizzleAudioSource) SizzleAudioSource.volume = SoundFXVolume;
			if (MeatFactoryAudioSource) MeatFactoryAudioSource.volume = SoundFXVolume;
			if (ElectricityAudioSource) ElectricityAudioSource.volume = SoundFXVolume;
			if (GrinderAudioSource) GrinderAudioSource.volume = SoundFXVolume;
			if (LoopingAudioSource) LoopingAudioSource.volume = SoundFXVolume;

			GamePausedGroup.position = new Vector3(1, GamePausedGroup.position.y, GamePausedGroup.position.z);
					
			enableFields (GamePausedGroup, false );
			GameIsPaused = false;

			CurrentGameMode = GMSaveBetsy;
			MenuButtonPressed = false;

		}
		
	}

	/// <summary>
	/// Spawns a new GameObject with its own AudioSource for each call and starts it at once. A null
	/// clip throws at clip.name.
	/// </summary>
	public virtual AudioSource playAudioClip(AudioClip clip, Vector3 position, float volume, bool loop) {
		//See http://wiki.unity3d.com/index.php/Create_Temporary_Audio_source



		
		//Create a temporary game object for our audio clip
		var aGameObj = new GameObject("One Shot Audio "+clip.name);
		//Set the position of the new object
		aGameObj.transform.position = position;
		//Create the AudioSource for the new object
		var theAudioSource = aGameObj.AddComponent(typeof(AudioSource)) as AudioSource;
		//Set the clip to play
		theAudioSource.clip = clip;
		//Set the corresponding properties of the sound
		theAudioSource.loop = loop;
		theAudioSource.volume = volume;
		//Play the sound
		theAudioSource.Play();		
		//Destroy the temporary game object after it has finished
		//Make sure that you check for the loop property so very long looping sounds are destroyed
		if (!loop) Destroy(aGameObj, clip.length + 1);//The plus 1 is buffer to not get cut off
		// Looping sources are never scheduled for destruction, so callers that pass loop=true own
		// the returned source and must stop or destroy it.
		return theAudioSource;
	}//End of method
	
	public virtual void playBoing() {
	
		playAudioClip (Boing, new Vector3(0, 0, 0), SoundFXVolume, false);

	}

	/// <summary>
	/// Throttles the bounce sound with real time, which ignores timeScale. If BounceDelay were 0.25
	/// and the last bounce played at 10.0, the next one could only play at 10.25 or later.
	/// </summary>
	public virtual void playBounce() {

		//Do not play every time bounce occurs.  Instead allow for delay between plays
		if ((LastBounceTime + BounceDelay) <= Time.realtimeSinceStartup) {

			playAudioClip (Bounce, ThePlayer.position, SoundFXVolume, false);			
			LastBounceTime = Time.realtimeSinceStartup;

		}
	}

	public virtual void playCrack() {

		playAudioClip (Crack, new Vector3(0, 0, 0), SoundFXVolume, false);

	}

	/// <summary>
	/// Moves the single shared emitter to pos and emits for one second. The wait uses scaled time,
	/// so a pause freezes the emission until the game resumes.
	/// </summary>
	public virtual IEnumerator playDisintegrateEffect(Vector3 pos) {
		
		disintegrateEffect.position = pos;
		disintegrateEffect.GetComponent<ParticleEmitter>().emit = true;
		yield return new WaitForSeconds(1);
		disintegrateEffect.GetComponent<ParticleEmitter>().emit = false;
		
	}

	public virtual IEnumerator playSmokeEffect(Vector3 pos) {
		
		smokePuffEffect.position = pos;
		smokePuffEffect.GetComponent<ParticleEmitter>().emit = true;
		yield return new WaitForSeconds(1);
		smokePuffEffect.GetComponent<ParticleEmitter>().emit = false;
		
	}	
	
	public virtual void playGrillPuff() {

		playAudioClip (GrillPuff, new Vector3(0, 0, 0), SoundFXVolume, false);
		
	}	
	
	public virtual IEnumerator playButcherChops() {
		
		var theSound = playAudioClip (ButcherChops, new Vector3(0, 0, 0), SoundFXVolume, false);

		yield return new WaitForSeconds(1.8f);

		// This destroys only the AudioSource component, cutting the chop sound off after about 1.9
		// seconds. The empty GameObject is still removed by playAudioClip's own timer.
		Destroy (theSound,0.1f);		

	}	

	public virtual IEnumerator playTRexChews() {
		
		var theSound = playAudioClip (TRexChews, new Vector3(0, 0, 0), SoundFXVolume, false);
		
		yield return new WaitForSeconds(4);

		Destroy (theSound,0.1f);		
		
	}	

	public virtual IEnumerator playTRexScreech() {
		
		var theSound = playAudioClip (TRexScreech, new Vector3(0, 0, 0), SoundFXVolume, false);
		
		yield return new WaitForSeconds(2.5f);
		
		Destroy (theSound,0.1f);	

	}

	public virtual void playHaystackAudio() {

		playAudioClip (HaystackAudio, new Vector3(0, 0, 0), SoundFXVolume, false);

	}
	
	/// <summary>
	/// A fixed 0.4 volume when sound is on keeps this haystack sound quieter than the normal one,
	/// while sound-off still plays it at 0.
	/// </summary>
	public virtual void playHaystackQuietAudio() {
		
		tempVolume = SoundFXVolume;
		if (SoundFXVolume > 0) tempVolume = .4f;
		
		playAudioClip (HaystackAudio, new Vector3(0, 0, 0), tempVolume, false);
		
	}

	/// <summary>
	/// The helicopter loop is not cached, so every call starts a new looping source that the caller
	/// must keep and stop.
	/// </summary>
	public virtual AudioSource playHelicopter() {

		return playAudioClip (HelicopterAudio, new Vector3(0, 0, 0), SoundFXVolume, true);
		
	}	

	public virtual void playHorseAudio() {

		playAudioClip (HorseAudio, new Vector3(0, 0, 0), SoundFXVolume, false);
		
	}	
	
	public virtual void playHorseGallop() {

		playAudioClip (HorseGallop, new Vector3(0, 0, 0), SoundFXVolume, false);

	}	
	
	/// <summary>
	/// The grinder source is created once and reused. Later calls reapply the current SoundFXVolume
	/// and call Play, which restarts the clip from the beginning.
	/// </summary>
	public virtual void playGrinder() {
		
		if (!GrinderAudioSource) GrinderAudioSource = playAudioClip (Grinder, new Vector3(0, 0, 0), SoundFXVolume, true);
		
		GrinderAudioSource.volume = SoundFXVolume;
		GrinderAudioSource.Play();
			
	}

	public virtual void playElectricity() {
		
		if (!ElectricityAudioSource) ElectricityAudioSource = playAudioClip (Electricity, new Vector3(0, 0, 0), 
		                                                                     SoundFXVolume, true);
		ElectricityAudioSource.volume = SoundFXVolume;
		ElectricityAudioSource.Play();
		
	}

	/// <summary>
	/// All hazard warnings share one looping source. The first clip passed creates it, and each
	/// later call swaps in the new clip and restarts it.
	/// </summary>
	public virtual void playLoopingAudio(AudioClip theClip) {

		if (!LoopingAudioSource) LoopingAudioSource = playAudioClip (theClip, new Vector3(0, 0, 0), SoundFXVolume, true);

		LoopingAudioSource.volume = SoundFXVolume;
		LoopingAudioSource.clip = theClip;
		LoopingAudioSource.Play();
	}	
	public virtual void playMooScreech() {

		playAudioClip (MooScreechAudio, new Vector3(0, 0, 0), SoundFXVolume, false);
		// Moos are counted for the stats even when sound is off, because the counter does not
		// depend on volume.
		SBTotalMoos++;
		
	}	

	public virtual void playMooFade() {

		playAudioClip (MooFadeAudio, new Vector3(0, 0, 0), SoundFXVolume, false);
		SBTotalMoos++;
		
	}

	public virtual void playRoadKill() {

		playAudioClip(RoadKill, new Vector3(0, 0, 0), SoundFXVolume, false);
		
	}

	public virtual void playSizzle() {

		if (!SizzleAudioSource) SizzleAudioSource = playAudioClip(Sizzle, new Vector3(0, 0, 0), SoundFXVolume, true);
		SizzleAudioSource.volume = SoundFXVolume;
		SizzleAudioSource.Play();
		
	}
		
	public virtual void playMeatFactory() {

		if (!MeatFactoryAudioSource) MeatFactoryAudioSource = playAudioClip (MeatFactory, new Vector3(0, 0, 0), 
		                                                                     SoundFXVolume, true);
		MeatFactoryAudioSource.volume = SoundFXVolume;
		MeatFactoryAudioSource.Play();
	}

	public virtual void playSpring() {

		playAudioClip(Spring, new Vector3(0, 0, 0), SoundFXVolume, false);
		
	}

	public virtual void playPogoStick() {

		playAudioClip(PogoStick, new Vector3(0, 0, 0), SoundFXVolume, false);
		
	}

	public virtual void playWingFlap() {
		
		playAudioClip(WingFlap, new Vector3(0, 0, 0), SoundFXVolume, false);
		
	}	

	/// <summary>
	/// Spawns a cow pie shot above the player, or at a fixed main-menu spot, then tells the shot
	/// where to drop and updates the stat and sound.
	/// </summary>
	public virtual void releaseCowPie(bool forMainMenu, Vector3 mainMenuPos) {
		
		nextHazardPositionY = -1;
		
		curPos = ThePlayer.position;
		// curPos is a shared field. The shot spawns 0.8 above the player, for example at (3, 5.8,
		// 0) for a player at (3, 5, 0).
		curPos.y = curPos.y + .8f;
				
		if (forMainMenu) {

			curPos = mainMenuPos;
			curPos.y = 2;
			curPos.x = -2;
			// On the main menu the spawn point is fixed at x=-2, y=2, taking only z from
			// mainMenuPos, which is reduced by 0.01.
			curPos.z -= 0.01f;

		}
		
		var newShotProjectile = Instantiate(CowPieShot, curPos, CowPieShot.rotation) as Transform;
		
		// Without this, the new shot's collider could collide with the player at the moment it
		// spawns.
		Physics.IgnoreCollision(newShotProjectile.GetComponent<Collider>(), ThePlayer.GetComponent<Collider>());
		
		var theShotScript = newShotProjectile.GetComponent("ShotScript") as ShotScript;
		
		curPos.y = curPos.y + .4f;
		
		// The drop point is 0.4 higher and 0.8 sideways, opposite the facing direction. A player
		// at (3, 5, 0) looking right gives a drop point of (2.2, 6.2, 0), and the main menu always
		// offsets to the left.
		if (ThePlayerScript.playerLookingRight || forMainMenu) curPos.x -= .8f;
		else curPos.x += .8f;
		
		theShotScript.DropCowPie(curPos, 1);
		
		SBTotalCowPies ++;
		playAudioClip (CowPieShotAudio, Vector3.zero, SoundFXVolume, false);

	}//End of method

}//End of entire Class

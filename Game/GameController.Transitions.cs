/*
 * Drives the cycling sky colour and the timed transitions between the main menu, options,
 * calibration, language select, high scores, game over and play. changeBGColor moves the camera
 * background a fixed step per call toward the next entry of bgColorsArray, cross-fading stars
 * against six cloud materials and, at each phase end, advancing the shared counters bgColorCtr,
 * bgColorCtr2 and bgColorStepCtr. Most transition coroutines share one shape: fade the dark
 * background material and texture out, wait, move UI groups by their x position, toggle their
 * fields, set CurrentGameMode, clear MenuButtonPressed and fade back in. The menu-return paths
 * also reset the colour counters, and the play paths hand off to startNewGame.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;



public partial class GameController : MonoBehaviour {

	
	
	//*** Background Stars and Clouds
	public void  changeBGColor (){
		// Each channel is copied, changed and written back because Color is a struct, so setting
		// .r on the returned backgroundColor would only change a copy.
		float holdNewColorVarR = MainCamera.GetComponent<Camera>().backgroundColor.r + bgColorStepR;
		Color holdNewColorVarR2 = MainCamera.GetComponent<Camera>().backgroundColor;
		holdNewColorVarR2.r = holdNewColorVarR;
		MainCamera.GetComponent<Camera>().backgroundColor = holdNewColorVarR2;
		float holdNewColorVarG = MainCamera.GetComponent<Camera>().backgroundColor.g + bgColorStepG;
		Color holdNewColorVarG2 = MainCamera.GetComponent<Camera>().backgroundColor;
		holdNewColorVarG2.g = holdNewColorVarG;
		MainCamera.GetComponent<Camera>().backgroundColor = holdNewColorVarG2;
		float holdNewColorVarB = MainCamera.GetComponent<Camera>().backgroundColor.b + bgColorStepB;
		Color holdNewColorVarB2 = MainCamera.GetComponent<Camera>().backgroundColor;
		holdNewColorVarB2.b = holdNewColorVarB;
		MainCamera.GetComponent<Camera>().backgroundColor = holdNewColorVarB2;
		
		
		// Only during phases 0 and 1 do stars and clouds cross-fade. Stars move by
		// curStarsAlphaStep and every cloud by its negative, so one fades in exactly as fast as
		// the other fades out.
		if(bgColorCtr == 0 || bgColorCtr == 1){
			float newCurStarsMatAlpha = curBackgroundStarsMaterial.material.color.a + curStarsAlphaStep;
			Color newCurStarsMatAlpha2 = curBackgroundStarsMaterial.material.color;
			newCurStarsMatAlpha2.a = newCurStarsMatAlpha;
			curBackgroundStarsMaterial.material.color = newCurStarsMatAlpha2;
			
			
			//Cloud 1
			float newCurCloudMatAlpha = cloudMaterial1.material.color.a - curStarsAlphaStep;
			Color newCurCloudMatAlpha2 = cloudMaterial1.material.color;
			newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
			cloudMaterial1.material.color = newCurCloudMatAlpha2;
			
			//Cloud 2
			newCurCloudMatAlpha = cloudMaterial2.material.color.a - curStarsAlphaStep;
			newCurCloudMatAlpha2 = cloudMaterial2.material.color;
			newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
			cloudMaterial2.material.color = newCurCloudMatAlpha2;
			
			//Cloud 3
			newCurCloudMatAlpha = cloudMaterial3.material.color.a - curStarsAlphaStep;
			newCurCloudMatAlpha2 = cloudMaterial3.material.color;
			newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
			cloudMaterial3.material.color = newCurCloudMatAlpha2;
			
			//Cloud 4
			newCurCloudMatAlpha = cloudMaterial4.material.color.a - curStarsAlphaStep;
			newCurCloudMatAlpha2 = cloudMaterial4.material.color;
			newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
			cloudMaterial4.material.color = newCurCloudMatAlpha2;
			
			//Cloud 5
			newCurCloudMatAlpha = cloudMaterial5.material.color.a - curStarsAlphaStep;
			newCurCloudMatAlpha2 = cloudMaterial5.material.color;
			newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
			cloudMaterial5.material.color = newCurCloudMatAlpha2;
			
			//Cloud 6
			newCurCloudMatAlpha = cloudMaterial6.material.color.a - curStarsAlphaStep;
			newCurCloudMatAlpha2 = cloudMaterial6.material.color;
			newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
			cloudMaterial6.material.color = newCurCloudMatAlpha2;
		}
		
		// Phase end: bgColorStepCtr counts calls since the last rollover, so a phase lasts a
		// little over bgTotalSteps calls. Everything below still refers to the phase just
		// finished, because bgColorCtr is only advanced further down.
		if(bgColorStepCtr > bgTotalSteps){
			
			//Flip color step direction
			if(bgColorCtr == 0 || bgColorCtr == 1)
				curStarsAlphaStep = -curStarsAlphaStep;
			
			
			// Snaps star alpha to exact end values so the per-call additions cannot leave drift
			// behind. The next three blocks do the same for the phase each one handles.
			if(bgColorCtr == 2){
				float newCurStarsMatAlpha = 0;
				Color newCurStarsMatAlpha2 = curBackgroundStarsMaterial.material.color;
				newCurStarsMatAlpha2.a = newCurStarsMatAlpha;
				curBackgroundStarsMaterial.material.color = newCurStarsMatAlpha2;
			}
			
			
			if(bgColorCtr == 0){
				// The end of phase 0 also starts this coroutine, without waiting for it.
				StartCoroutine(cowJumpOverMoon());
				
				// End of phase 0: stars fully shown and all six clouds hidden.
				float newCurStarsMatAlpha = 1;
				Color newCurStarsMatAlpha2 = curBackgroundStarsMaterial.material.color;
				newCurStarsMatAlpha2.a = newCurStarsMatAlpha;
				curBackgroundStarsMaterial.material.color = newCurStarsMatAlpha2;
				
				//Cloud 1
				float newCurCloudMatAlpha = 0;
				Color newCurCloudMatAlpha2 = cloudMaterial1.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial1.material.color = newCurCloudMatAlpha2;
				
				//Cloud 2
				newCurCloudMatAlpha = 0;
				newCurCloudMatAlpha2 = cloudMaterial2.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial2.material.color = newCurCloudMatAlpha2;
				
				//Cloud 3
				newCurCloudMatAlpha = 0;
				newCurCloudMatAlpha2 = cloudMaterial3.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial3.material.color = newCurCloudMatAlpha2;
				
				//Cloud 4
				newCurCloudMatAlpha = 0;
				newCurCloudMatAlpha2 = cloudMaterial4.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial4.material.color = newCurCloudMatAlpha2;
				
				//Cloud 5
				newCurCloudMatAlpha = 0;
				newCurCloudMatAlpha2 = cloudMaterial5.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial5.material.color = newCurCloudMatAlpha2;
				
				//Cloud 6
				newCurCloudMatAlpha = 0;
				newCurCloudMatAlpha2 = cloudMaterial6.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial6.material.color = newCurCloudMatAlpha2;
			}
			
			if(bgColorCtr == 1){
				// End of phase 1: stars hidden and all six clouds fully shown, the reverse of
				// phase 0.
				float newCurStarsMatAlpha = 0;
				Color newCurStarsMatAlpha2 = curBackgroundStarsMaterial.material.color;
				newCurStarsMatAlpha2.a = newCurStarsMatAlpha;
				curBackgroundStarsMaterial.material.color = newCurStarsMatAlpha2;
				
				//Cloud 1
				float newCurCloudMatAlpha = 1;
				Color newCurCloudMatAlpha2 = cloudMaterial1.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial1.material.color = newCurCloudMatAlpha2;
				
				//Cloud 2
				newCurCloudMatAlpha = 1;
				newCurCloudMatAlpha2 = cloudMaterial2.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial2.material.color = newCurCloudMatAlpha2;
				
				//Cloud 3
				newCurCloudMatAlpha = 1;
				newCurCloudMatAlpha2 = cloudMaterial3.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial3.material.color = newCurCloudMatAlpha2;
				
				//Cloud 4
				newCurCloudMatAlpha = 1;
				newCurCloudMatAlpha2 = cloudMaterial4.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial4.material.color = newCurCloudMatAlpha2;
				
				//Cloud 5
				newCurCloudMatAlpha = 1;
				newCurCloudMatAlpha2 = cloudMaterial5.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial5.material.color = newCurCloudMatAlpha2;
				
				//Cloud 6
				newCurCloudMatAlpha = 1;
				newCurCloudMatAlpha2 = cloudMaterial6.material.color;
				newCurCloudMatAlpha2.a = newCurCloudMatAlpha;
				cloudMaterial6.material.color = newCurCloudMatAlpha2;
			}
			
			// Advances the phase and wraps it to 0 at the array length. bgColorCtr2 is the
			// following index, also wrapped, so the last colour blends back into the first.
			bgColorCtr += 1;
			if(bgColorCtr >= bgColorsArray.Length)
				bgColorCtr = 0;
			
			bgColorCtr2 = bgColorCtr + 1;
			if(bgColorCtr2 >= bgColorsArray.Length)
				bgColorCtr2 = 0;
			
			// Step is one bgTotalSteps-th of the gap between the two colours. With bgTotalSteps =
			// 100, current r 0.2 and next r 0.7: (0.2 - 0.7)/100 = -0.005, and after the negation
			// below it becomes +0.005 per call.
			bgColorStepR = (bgColorsArray[(int)bgColorCtr].r - bgColorsArray[(int)bgColorCtr2].r)/bgTotalSteps;
			bgColorStepG = (bgColorsArray[(int)bgColorCtr].g - bgColorsArray[(int)bgColorCtr2].g)/bgTotalSteps;
			bgColorStepB = (bgColorsArray[(int)bgColorCtr].b - bgColorsArray[(int)bgColorCtr2].b)/bgTotalSteps;
			// Negating turns (current - next) into (next - current), so the channels move toward
			// the next colour.
			bgColorStepB = -bgColorStepB;
			bgColorStepR = -bgColorStepR;
			bgColorStepG = -bgColorStepG;
			// The counter is zeroed here and raised to 1 by the increment below, so the new phase
			// starts counting at 1.
			bgColorStepCtr = 0;
			
			
		}
		
		//Increment Color Change
		bgColorStepCtr += 1;
		
			
	}
	//*********
	
	
	public void  checkForDifficultyChange (){
		// Picks the platform random range from the row count band; zero and negative counts fall
		// into the first band. Beyond 5000 rows no branch runs, and both values keep whatever they
		// last had.
		if(TotalRowsForGame <= 200){
			PlatformRandomRangeHigh = 9;
		}else if(TotalRowsForGame <= 400){
			PlatformRandomRangeHigh = 12;
		}else if(TotalRowsForGame <= 600){
			PlatformRandomRangeHigh = 14;
		}else if(TotalRowsForGame <= 800){
			PlatformRandomRangeHigh = 16;
		}else if(TotalRowsForGame <= 1000){
			PlatformRandomRangeHigh = 18;
		}else if(TotalRowsForGame <= 1500){
			// Above 1000 rows the force is added on every call, not set, so it keeps growing for
			// as long as calls land in these bands. For example, a call at 1200 rows raises it by
			// 0.2 and sets the range high to 20.
			AcceleratorForce += 0.2f;
			PlatformRandomRangeHigh = 20;
		}else if(TotalRowsForGame <= 3000){
			AcceleratorForce += 0.2f;
			PlatformRandomRangeHigh = 22;
		}else if(TotalRowsForGame <= 5000){
			AcceleratorForce += 0.4f;
			PlatformRandomRangeHigh = 24;
		}
			
	}
	//***********
	
	
	public void  clearGameObjectArray ( UnityScript.Lang.Array[] tempObjPos  ){
		// Resets every entry to an empty slot: type 0, and script number, row and column -1. The
		// MyGO* fields serve as the indexes into each entry. An empty array leaves nothing to do.
		for(int gameObjectCtr = 0; gameObjectCtr < tempObjPos.Length; gameObjectCtr++){
			tempObjPos[gameObjectCtr][(int)MyGOType] = 0;
			tempObjPos[gameObjectCtr][(int)MyGOScriptNo] = -1;
			tempObjPos[gameObjectCtr][(int)MyGORow] = -1;
			tempObjPos[gameObjectCtr][(int)MyGOColumn] = -1;
		}
	}
	//******
	
	
	public IEnumerator  closeCalibrationAndShowOptions (){
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
	    // Half a second lets the fade-out cover the swap of groups below.
	    yield return new WaitForSeconds(0.5f);
		
	    
		// x = 0 is the shown position across these transitions; groups that are hidden are parked
		// at larger x values.
		Vector3 holdOptionsGroupPos = OptionsGroup.position;
		holdOptionsGroupPos.x = 0;
		OptionsGroup.position = holdOptionsGroupPos;
		Vector3 holdCalibrationGroupPos = CalibrationGroup.position;
		holdCalibrationGroupPos.x = 20;
		CalibrationGroup.position = holdCalibrationGroupPos;
		MainCameraScript.curBackgroundBottomRenderer.enabled = false;
		showOptionsButtons();
		
		// Stops collisions and turns the rigidbody kinematic so physics no longer moves the player
		// while the options are up.
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		ThePlayerRigidbody.isKinematic = true;
		
		
		//Display Options Menu
		CurrentGameMode = GMOptions;
		MenuButtonPressed = false;
		enableFields(CalibrationGroup, false);
		enableFields(OptionsGroup, true);
		calibratingPlayer = false;
		
		// Marks the run as ended before resetObjects clears the play field.
		gameOver = true;
		GameStarted = false;
		
		resetObjects();
		
		// Repeated after resetObjects, so the player ends disabled and parked at (50,0,0) whatever
		// state resetObjects left it in.
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		ThePlayerRigidbody.isKinematic = true;
		ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);
		
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		MenuButtonPressed = false;
	}
	//********
	
	
	public IEnumerator  closeGameOverAndDisplayMainMenu (){
		
		// Ads are turned off first, before the 0.8 s fade-out.
		disableAds();
		
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		
		yield return new WaitForSeconds(0.8f);
		
		// Only the free version shows the remaining-plays text on the main menu.
		if(isFreeVersion)
			MainMenuTimesLeftText.enabled = true;
		
		ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);
		enableFields(MainMenuGroup, true);
		MainCameraScript.curBackgroundBottomRenderer.enabled = false;
		Vector3 holdMainMenuGroupPos = MainMenuGroup.position;
		holdMainMenuGroupPos.x = 0;
		MainMenuGroup.position = holdMainMenuGroupPos;
		Vector3 holdDarkBackgroundPos = DarkBackgroundTransform.position;
		holdDarkBackgroundPos.y = 0;
		DarkBackgroundTransform.position = holdDarkBackgroundPos;
		// Camera and dark background return to their menu positions while the screen is faded out.
		MainCameraScript.resetCamera();
		
		//*** resetting bg color
		MainCamera.GetComponent<Camera>().backgroundColor = bgColorsArray[0];
	
		bgColorCtr = 0;
		bgColorCtr2 = 1;
		bgColorStepCtr = 1;
        //*****
		
		Vector3 holdGameOverGroupPos = GameOverGroup.position;
		// The game over group is parked at x = 10 and its fields are disabled below.
		holdGameOverGroupPos.x = 10;
		GameOverGroup.position = holdGameOverGroupPos;
        MainCamera2.enabled = true;
        ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);
        
        ThePlayerScript.activatePlayer(false, true);
		
		CurrentGameMode = GMMainMenu;
		MenuButtonPressed = false;
		enableFields(GameOverGroup, false);
		// setupMainMenu runs on its own, without being waited for. The texture fades in at once
		// and the material 0.8 s later.
		StartCoroutine(setupMainMenu(false));
		
		
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		yield return new WaitForSeconds(0.8f);
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		
	}
	//**********
	
	
	public IEnumerator  closeGameOverAndStartGame (){
		
		// Refreshes the plays-left text before the purchase and extra-lives labels are hidden.
		updatePlaysLeftText();
		
		PurchaseNoAdsText.gameObject.SetActive(false);
		MainMenuMoreLivesText.gameObject.SetActive(false);
		
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		
		// Waits 1.5 s, longer than the other transitions, before hiding the game over group and
		// parking it at x = 25.
		yield return new WaitForSeconds(1.5f);
		enableFields(GameOverGroup, false);
		
		Vector3 holdGameOverGroupPos = GameOverGroup.position;
		holdGameOverGroupPos.x = 25;
		GameOverGroup.position = holdGameOverGroupPos;
		ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);
		ThePlayerScript.activatePlayer(false, true);
		
		yield return new WaitForSeconds(.1f);
		
		// Both mode fields end as GMSaveBetsy, because CurrentGameMode is copied from
		// HoldCurrentGameMode.
		HoldCurrentGameMode = GMSaveBetsy;
		
		CurrentGameMode = HoldCurrentGameMode;
		//****
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");

		// The new game starts while the fade-in is still running. Menu input is only released 1.5
		// s later, together with resetting the dark background's y.
		StartCoroutine(startNewGame());

		yield return new WaitForSeconds(1.5f);
		MenuButtonPressed = false;
		Vector3 holdDarkBackgroundPos = DarkBackgroundTransform.position;
		holdDarkBackgroundPos.y = 0;
		DarkBackgroundTransform.position = holdDarkBackgroundPos;
	}
	//********
	
	
	
	
	//Close Main Menu & Play Save Betsy
	public IEnumerator  closeMainMenuAndPlaySaveBetsy (){
		updatePlaysLeftText();
		
		// Hides the main menu buttons and labels at once, so none of them can be pressed during
		// the fade.
		VeganMeatsText.gameObject.SetActive(false);
		HowToPlayButton.gameObject.SetActive(false);
		PurchaseNoAds.gameObject.SetActive(false);
		MainMenuMoreLives.gameObject.SetActive(false);
		
		PurchaseNoAdsText.gameObject.SetActive(false);
		MainMenuMoreLivesText.gameObject.SetActive(false);
		
		// Stops the menu sizzle, music and smoke before play.
		StartCoroutine(stopSizzle(true));
		MainMenuAudioSource.Pause();
		MainMenuSmoke.GetComponent<ParticleEmitter>().emit = false;
		
		// The mode switches to play at the start, about 1.1 s before the menu is disabled and
		// startNewGame runs.
		CurrentGameMode = GMSaveBetsy;
		
		//Fade Out Background Gradient
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		
		yield return new WaitForSeconds(0.8f);
		if(isFreeVersion)
			MainMenuTimesLeftText.enabled = false;
		
		
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		
		yield return new WaitForSeconds(0.3f);
		disableMainMenu();
		// Turns the bottom background renderer on for play. The menu and options paths turn it
		// off.
		MainCameraScript.curBackgroundBottomRenderer.enabled = true;
		
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		StartCoroutine(startNewGame());
		// Menu input is released 1 s after startNewGame is launched.
		yield return new WaitForSeconds(1);
		MenuButtonPressed = false;
		
		
	}
	//******
	
	
	
	//Close Main Menu & Show High Scores
	public IEnumerator  closeMainMenuAndShowHighScores (){
		VeganMeatsText.gameObject.SetActive(false);
		
		// Here only the button component is disabled, whereas the play path deactivates the whole
		// object.
		HowToPlayButton.enabled = false;
		
		StartCoroutine(stopSizzle(true));
		MainMenuSmoke.GetComponent<ParticleEmitter>().emit = false;
		
		//Fade Out Background Gradient
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		
		yield return new WaitForSeconds(0.8f);
		
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		
		yield return new WaitForSeconds(0.3f);
		// No fade-in follows on this path, so the dark background stays faded out while the high
		// scores are shown.
		disableMainMenu();
		// The high score board is always opened with "SaveBetsy" on this path.
		showHighScores("SaveBetsy");
		CurrentGameMode = GMHighScores;
		MenuButtonPressed = false;
		
		
	}
	//********
	
	
	//Close Main Menu & Show Options
	public IEnumerator  closeMainMenuAndShowOptions (){
		VeganMeatsText.gameObject.SetActive(false);
		
		HowToPlayButton.enabled = false;
		
		StartCoroutine(stopSizzle(true));
		MainMenuSmoke.GetComponent<ParticleEmitter>().emit = false;
		
		//Fade Out Background Gradient
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		
		yield return new WaitForSeconds(0.8f);
		
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		
		yield return new WaitForSeconds(0.3f);
		disableMainMenu();
		
		
		Vector3 holdOptionsGroupPos = OptionsGroup.position;
		holdOptionsGroupPos.x = 0;
		OptionsGroup.position = holdOptionsGroupPos;
		showOptionsButtons();
		
		
		CurrentGameMode = GMOptions;
		MenuButtonPressed = false;
		enableFields(OptionsGroup, true);
		// Fills the name field from the stored player name each time the options open.
		OptionsNameEntry.text = PlayerName;
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
	}
	//********
	
	
	//Close Options
	public IEnumerator  closeOptionsAndDisplayMainMenu (){
		
		//Fade Out Background Gradient
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		yield return new WaitForSeconds(0.8f);
		// Brings the remaining-plays text back for the free version, matching the paths that hid
		// it.
		if(isFreeVersion)
			MainMenuTimesLeftText.enabled = true;
		
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		
		CurrentGameMode = GMMainMenu;
		
		Vector3 holdMainMenuGroupPos = MainMenuGroup.position;
		holdMainMenuGroupPos.x = 0;
		MainMenuGroup.position = holdMainMenuGroupPos;
		// setupMainMenu(true) is started without waiting; the other returns to the main menu pass
		// the same argument, while the game-over return passes false.
		StartCoroutine(setupMainMenu(true));
		enableFields(MainMenuGroup, true);
		enableFields(OptionsGroup, false);
		// Options are disabled and parked at x = 10 after the main menu has been shown.
		Vector3 holdOptionsGroupPos = OptionsGroup.position;
		holdOptionsGroupPos.x = 10;
		OptionsGroup.position = holdOptionsGroupPos;
		
		MenuButtonPressed = false;
		
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		yield return new WaitForSeconds(0.8f);
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		
	}
	//********
	
	
	//Close Main Menu & Show Language Select
	public IEnumerator  closeMainMenuAndShowLanguageSelect (){
		// Hides the purchase and extra-lives labels as well as the vegan text before the language
		// list appears.
		PurchaseNoAdsText.gameObject.SetActive(false);
		MainMenuMoreLivesText.gameObject.SetActive(false);
		VeganMeatsText.gameObject.SetActive(false);
		
		HowToPlayButton.enabled = false;
		
		StartCoroutine(stopSizzle(true));
		MainMenuSmoke.GetComponent<ParticleEmitter>().emit = false;
		
		//Fade Out Background Gradient
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		
		yield return new WaitForSeconds(0.8f);
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		
		yield return new WaitForSeconds(0.3f);
		disableMainMenu();
		
		
		// The language select group is brought to x = 0 and its fields enabled, mirroring the
		// options path.
		Vector3 holdLanguageSelectGroupPos = LanguageSelectGroup.position;
		holdLanguageSelectGroupPos.x = 0;
		LanguageSelectGroup.position = holdLanguageSelectGroupPos;
		
		
		CurrentGameMode = GMLanguageSelect;
		MenuButtonPressed = false;
		enableFields(LanguageSelectGroup, true);
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
	
	}
	//********
	
	
	//Close Language Select
	public IEnumerator  closeLanguageSelectAndDisplayMainMenu (){
		
		//Fade Out Background Gradient
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		yield return new WaitForSeconds(0.8f);
		
		if(isFreeVersion)
			MainMenuTimesLeftText.enabled = true;
		
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		
		CurrentGameMode = GMMainMenu;
		
		Vector3 holdMainMenuGroupPos = MainMenuGroup.position;
		holdMainMenuGroupPos.x = 0;
		MainMenuGroup.position = holdMainMenuGroupPos;
		StartCoroutine(setupMainMenu(true));
		enableFields(MainMenuGroup, true);
		enableFields(LanguageSelectGroup, false);
		// The language group is parked at x = 10, the same spot the options return uses for its
		// group.
		Vector3 holdLanguageSelectGroupPos = LanguageSelectGroup.position;
		holdLanguageSelectGroupPos.x = 10;
		LanguageSelectGroup.position = holdLanguageSelectGroupPos;
		
		MenuButtonPressed = false;
		
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		yield return new WaitForSeconds(0.8f);
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		
	}
	//********
	
	
	//Close Options & Display Calibration
	public IEnumerator  closeOptionsAndDisplayCalibration (){
		
		//Fade Out Background Gradient
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		yield return new WaitForSeconds(0.8f);
		
		
		// Calibration mode is set while the screen is dark, before the group moves in.
		CurrentGameMode = GMCalibration;
		
		Vector3 holdCalibrationGroupPos = CalibrationGroup.position;
		holdCalibrationGroupPos.x = 0;
		CalibrationGroup.position = holdCalibrationGroupPos;
		MainCameraScript.curBackgroundBottomRenderer.enabled = true;
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		
		// calibratingPlayer is set before startNewGame is launched, so that run begins in
		// calibration.
		calibratingPlayer = true;
		StartCoroutine(startNewGame());
		
		
		
		enableFields(CalibrationGroup, true);
		enableFields(OptionsGroup, false);
		Vector3 holdOptionsGroupPos = OptionsGroup.position;
		holdOptionsGroupPos.x = 10;
		OptionsGroup.position = holdOptionsGroupPos;
		
		MenuButtonPressed = false;
		
		// GameStarted is only raised 1 s after the new game is launched.
		yield return new WaitForSeconds(1);
		GameStarted = true;
	}
	//**********
	
	
	//Close Reset High Scores
	public IEnumerator  closeResetHighScores (){
		// Slides the reset group away and fades the texture in. The mode and fields change only
		// after the one-second wait, and MenuButtonPressed is not cleared on this path.
		slideObject(ResetHighScoresGroup, "back");
		
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
		
		yield return new WaitForSeconds(1);
		CurrentGameMode = GMOptions;
		enableFields(ResetHighScoresGroup, false);
	}
	//***********
	
	
	//***
	public IEnumerator  continueAfterBossLevel (){
		
		// Gameplay stays suspended for the two-second pause and is released at the end.
		GamePlayIsSuspended = true;
		
		yield return new WaitForSeconds(2);
		
		// Records the boss height as completed and clears both boss flags before the player is
		// relaunched.
		CompletedBossLevelHeight = BossLevelHeight;
		AmInBossLevel = false;
		BossLevelStarted = false;
		
		//***
		ThePlayerScript.playerImage.GetComponent<Renderer>().material = ThePlayerScript.playerRight;
		ThePlayerScript.playerLookingRight = true;
		ThePlayerScript.canCollide = false;
		// Only y is replaced, so any horizontal velocity is kept. Collisions are off as the player
		// is launched upward at 16.
		Vector3 holdPlayerVelocity = ThePlayerRigidbody.velocity;
		holdPlayerVelocity.y = 16;
		ThePlayerRigidbody.velocity = holdPlayerVelocity;
		
		playBounce();
		
		GamePlayIsSuspended = false;
		
	}
	//********
		
	
}

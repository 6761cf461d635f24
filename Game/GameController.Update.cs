/*
 * Runs the controller's per-frame mode dispatch, fills the shared ObjAry object table from level
 * templates, and handles score, rewarded-play, message and menu-animation coroutines. Update
 * compares CurrentGameMode with the GM constants set in the constructor and hands each frame to at
 * most one mode handler. addLevelFromArray walks 8-float template records, turns their codes into
 * object types, and writes 12-float records into ObjAry at curArrayEntry. It then advances
 * TotalRowsForGame and CurRowPos so the next call builds higher. addTimesLeft, ShowMessage,
 * blinkEyes and buttonClicked are coroutines that pace UI changes with WaitForSeconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// Seeds the defaults for the whole partial class. Paired values, such as AcceleratorForce and
	/// StartingAcceleratorForce or timeScaleSpeed and startingTimeScale, start equal.
	/// </summary>
	public GameController ()
	{
		AcceleratorForce = 15f;
		StartingAcceleratorForce = 15f;
		HoldVel = Vector3.zero;
		speed = 250f;
		timeScaleSpeed = 1.4f;
		startingTimeScale = 1.4f;
		VelMin = -10;
		VelMax = 10;
		Dir = Vector3.zero;
		HeightMessageStep = 250;
		Ctr = 1;
		RowBonusAmt = 10;
		// CurrentGameMode starts at 1, which equals GMMainMenu, so the first Update runs the
		// main-menu handler unless MenuButtonPressed is set.
		CurrentGameMode = 1;
		// Mode codes that Update compares with CurrentGameMode; they must stay distinct, and 10 is
		// not assigned to any of them here.
		GMMainMenu = 1;
		GMSaveBetsy = 2;
		GMHighScores = 3;
		GMGameOver = 4;
		GMCalibration = 5;
		GMHowToPlay = 6;
		GMOptions = 7;
		GMGamePaused = 8;
		GMResetHighScores = 9;
		GMLanguageSelect = 11;
		MusicVolume = 1;
		SoundFXVolume = 1;
		ScoreSubmitAuto = 1;
		ShowFacts = 1;
		ShowMessages = 1;
		MaxPlatforms = 40;
		MaxWings = 5;
		MaxHelicopter = 5;
		MaxHaystacks = 5;
		MaxHorseCostumes = 5;
		MaxSprings = 5;
		MaxPogoSticks = 5;
		MaxGrinders = 5;
		MaxTornados = 5;
		MaxElectricFences = 5;
		MaxButchers = 5;
		MaxTRexs = 5;
		MaxGrills = 5;
		MaxMeatFactorys = 3;
		// Vertical offsets that addLevelFromArray adds to an object's row height, so positive
		// values sit above the platform line and negative ones below; e.g. a spring on row 10 gets
		// Y = 10*0.8 + 0.5 = 8.5.
		SpringPlatformOffset = 0.5f;
		PogoStickPlatformOffset = 0.5f;
		WingsPlatformOffset = 0.4f;
		HelicopterPlatformOffset = 0.69f;
		HaystackPlatformOffset = 0.6f;
		HorseCostumePlatformOffset = 0.6f;
		GrinderPlatformOffset = 0.45f;
		GrillPlatformOffset = 0.47f;
		ElectricFencePlatformOffset = 0.5f;
		ButcherPlatformOffset = 0.65f;
		TRexPlatformOffset = 0.566f;
		TornadoPlatformOffset = -0.1f;
		MeatFactoryPlatformOffset = -0.3f;
		// Object type codes written into the type slot of each ObjAry record; addLevelFromArray
		// maps template codes onto them, e.g. template code 20 becomes GOPlatformMoving (3).
		GOPlatformNormal = 1;
		GOPlatformBreakable = 2;
		GOPlatformMoving = 3;
		GOPlatformDisintegrates = 4;
		GOSpring = 5;
		GOGrill = 6;
		GOGrinder = 7;
		GOWings = 8;
		GOHaystack = 9;
		GOMeatFactory = 10;
		GOHelicopter = 11;
		GOElectricFence = 12;
		GOTornado = 13;
		GOHorseCostume = 14;
		GOPlatformMovingDisintegrates = 15;
		GOButcher = 16;
		GOPogoStick = 17;
		GOTRex = 18;
		// Layout of one object record in ObjAry: MyGOSubscripts is the record length (12), and
		// each MyGO* index is a slot offset from the record start. addLevelFromArray advances
		// curArrayEntry by 12 per record, so the two must agree.
		MyGOSubscripts = 12;
		MyGOScriptNo = 1;
		MyGORow = 2;
		MyGOColumn = 3;
		MyGOObjPosX = 4;
		MyGOObjPosY = 5;
		MyGOObjPosZ = 6;
		MyGOArg1 = 7;
		MyGOArg2 = 8;
		MyGOArg3 = 9;
		MyGOArg4 = 10;
		MyGOArg5 = 11;
		MaxObjectRowsPerArray = 100;
		MaxObjectsPerArray = 600;
		ObjectArrayLoadIndicator = 1;
		// Grid geometry: column c sits at x = ColStartPos + ColStep*c and row r at y = r*RowStep.
		// So column 5 is at -2.88 + 5*1.15 = 2.87, and row 10 is at 8.0.
		ColStep = 1.15f;
		RowStep = 0.8f;
		ColStartPos = -2.88f;
		CurColPos = -2.88f;
		LastRowOffset = 7;
		TopRowOffset = 12;
		ShotDelay = 0.5f;
		autoSubmitHighScores = true;
		myDebugCtr = 12;
		maxLevelTypes = 12;
		bgTotalSteps = 120;
		bgColorCtr2 = 1;
		bgColorStepCtr = 1;
		alphaStep = 0.1f;
		alphaDir = -1;
		BounceDelay = 0.2f;
		updateImageCtr = 5;
		nextHazardPositionY = -1;
		PlatformRandomRangeHigh = 3;
		curStarsAlphaStep = 0.01f;
		MoonJumperStartPos = new Vector3(4.1f, 6.2f, 10f);
		cowTailCtr = 6;
		cowTailDir = -1;
		ranWagSpeed = 0.1f;
		wagStages = 12;
		gamePausedPos = new Vector2(290f, 30f);
		helpPos = new Vector2(30f, 30f);
		maxTimesPlayed = 10;
		iconFilename = "SaveBetsyImage.png";
	}

	/// <summary>
	/// Per-frame dispatch on CurrentGameMode. The game-over and options modes start a new coroutine
	/// on every frame they remain current, while the other modes call a handler directly.
	/// </summary>
	public virtual void Update ()
	{
		// While MenuButtonPressed is true, no mode handler runs.
		if(MenuButtonPressed){ return; }
		if(CurrentGameMode == GMMainMenu){ UpdateForMainMenu (); }
		else if(CurrentGameMode == GMSaveBetsy){ UpdateForGameSaveBetsy (); }
		else if(CurrentGameMode == GMGameOver){ StartCoroutine(MenuLoaded ()); }
		else if(CurrentGameMode == GMHighScores){ UpdateForHighScores (); }
		else if(CurrentGameMode == GMGamePaused){ UpdateForGamePaused (); }
		else if(CurrentGameMode == GMOptions){ StartCoroutine(checkOptionsScreen ()); }
		else if(CurrentGameMode == GMCalibration){ UpdateForCalibration (); }
		else if(CurrentGameMode == GMResetHighScores){ UpdateForResetHighScores (); }
		else if(CurrentGameMode == GMHowToPlay){ UpdateForHowToPlay (); }
		else if(CurrentGameMode == GMLanguageSelect){ UpdateForLanguageSelect (); }
	}
	
	/// <summary>
	/// Expands one level template into ObjAry records, and rewrites codes in objectsArray in place.
	/// Each 8-float record holds: [0] code, [1] mode flag, [2] and [3] end indices, [4] and [5]
	/// extra args, [6] row offset, [7] column. A placed entry writes one record, and pickup codes
	/// write a second record in the same cell. The returned row rises by the highest placed row
	/// offset plus one, and TotalRowsForGame rises by the same amount.
	/// </summary>
	public virtual float addLevelFromArray (float[] objectsArray, float row, float HoldLastRow, float GOHazardType, float GOHazardPlatformOffset, bool addProtection)
	{
		float HoldRow = 0;
		
		float EndX = -1;
		float EndZ = -1;
		bool bonusPlatform = false;
		float platformStyle;
		float platformOffset = 0;
		float GONextType = -1;
		float GONextOffset = 0;
		bool protFound = false;
		bool addedProt = false;
		float bounceRan = 0;
		float bounceCtr = 0;
		float maxRowOffset = 0;
		// The int overload of Random.Range excludes its upper bound, so this gives 1, 2 or 3. It
		// picks which of the counted codes 10, 11 and 22, in order, becomes the protection
		// carrier.
		bounceRan = Random.Range(1,4);
		
		int startingArrayPos = 0;
		// Trailing floats beyond a multiple of 8 are ignored. An array shorter than 8 places
		// nothing and returns row + 1.
		int numberOfPlatforms = objectsArray.Length / 8;
		HoldRow = 0;

		float platformY = 0;


		for (int pc = 0; pc < numberOfPlatforms; pc += 1)
		{
			bool newHoldLastRow = false;
			// HoldRow rises in step with pc, so this is pc*8, the start of the current record.
			startingArrayPos = System.Convert.ToInt32((HoldRow * 8));
			EndX = -1;
			EndZ = -1;
			platformOffset = 0;
			platformStyle = -1;
			GONextType = -1;
			GONextOffset = 0;
			bool protFound2 = false;
			float tryAgain = 0;

			// World Y of the entry's row; e.g. TotalRowsForGame 10 with row offset 2 gives 12*0.8
			// = 9.6.
			platformY = (TotalRowsForGame + objectsArray[startingArrayPos+6])*RowStep;
			platformOffset = 0;

			tempString = "";

			// Codes 14 to 19 are random choices. Each picks one letter of its string and is
			// rewritten to code 1, 2, 20 or 21 before the branches below run.
			if(objectsArray[startingArrayPos+0] == 14){ tempString = "WND__"; }
			else if(objectsArray[startingArrayPos+0] == 15) { tempString = "WNM__";}
			else if(objectsArray[startingArrayPos+0] == 16) { tempString = "WDM__";}
			else if(objectsArray[startingArrayPos+0] == 17) { tempString = "WDB__";}
			else if(objectsArray[startingArrayPos+0] == 18) { tempString = "WMB__";}
			else if(objectsArray[startingArrayPos+0] == 19) { tempString = "WDMBB";}
			
			if(tempString != "")
			{
				// Every pass ends in a break, either on an accepted letter or after 100 tries.
				while(!protFound2 || tryAgain < 100)
				{
					// Random.Range(1,5) gives 1 to 4, so the first character is never picked. For
					// WND__ the picks are N, D or an underscore, and an underscore matches no
					// letter and retries.
					tempChar = tempString.Substring(Random.Range(1,5),1);
					// N gives code 1 and D gives code 2 unconditionally. M (code 20) and B (code
					// 21) are accepted only when the entry's mode flag is not -1; otherwise the
					// draw is retried.
					if(tempChar == "N") 
					{ 
						objectsArray[startingArrayPos+0] = float.Parse("1");
						protFound2 = true;
						break; 
					}
					else if (tempChar == "D"){ 
						objectsArray[startingArrayPos+0] = float.Parse("2");
						protFound2 = true;
						break;
					}
					else if (tempChar == "M" && objectsArray[startingArrayPos+1] != -1)
					{ 
						objectsArray[startingArrayPos+0] = float.Parse("20");
						protFound2 = true;
						break; 
					}
					else if(tempChar == "B" && objectsArray[startingArrayPos+1] != -1)
					{
						objectsArray[startingArrayPos+0] = float.Parse("21");
						protFound2 = true;
						break;
					}
					
					++tryAgain;
					// After the hundredth failed draw the entry falls back to code 1. This covers,
					// for example, WMB__ on an entry whose flag is -1, where no letter is ever
					// accepted.
					if(tryAgain > 99)
					{
						objectsArray[startingArrayPos+0] = float.Parse("1");
						protFound2 = true;
						break;
					}
				}
			}

			// Codes 10, 11 and 22 are counted, and the bounceRan-th one becomes the carrier. The
			// others keep their code, and an unchosen 22 matches no branch below, so it places
			// nothing.
			if(objectsArray[startingArrayPos+0] == 10 || objectsArray[startingArrayPos+0] == 11 || objectsArray[startingArrayPos+0] == 22)
			{
				++bounceCtr;
				// Example with bounceRan 2 and codes 11, 22, 10: the 22 is the second, becomes the
				// carrier with bonusPlatform set, and gets a haystack on a disintegrating
				// platform. The later 10 finds addedProt already set and stays plain.
				if(bounceCtr == bounceRan)
				{
					protFound = true; 
					// A 22 always gets the bonus; a 10 or 11 gets it on a 1-in-3 draw.
					if(objectsArray[startingArrayPos+0] == 22){ bonusPlatform = true;}
					else{ if(Random.Range (1,4) == 1){ bonusPlatform = true;}}
					// The carrier is rewritten to 11, which adds a haystack in its branch below.
					objectsArray[startingArrayPos+0] = float.Parse("11");

					// Past 200 rows, a further 1-in-2 draw turns the carrier into 10, which adds a
					// horse costume instead.
					if(Random.Range (1,3) == 1)
					{
						if(TotalRowsForGame > 200)
						{
							objectsArray[startingArrayPos+0] = float.Parse("10");
						}
					}
				}
				// With addProtection false, protFound is cleared on every counted entry, including
				// the carrier, so no haystack or horse costume is added in this call.
				if(!addProtection)
				{
					protFound = false;
				}
			}

			// Codes 1, 2, 20 and 21 are platform kinds and set newHoldLastRow; the hazard codes
			// that follow leave it false.
			if(objectsArray[startingArrayPos+0] == 1)
			{
				// Every platform and hazard branch computes EndX and EndZ the same way. Flag 1
				// gives the x positions of columns [2] and [3], e.g. column 2 at -2.88 + 2.3 =
				// -0.58. Any other flag gives heights [2] and [3] rows above platformY, e.g. 8.8 +
				// 0.8*3 = 11.2.
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				
				platformStyle = GOPlatformNormal;
				platformOffset = 0;
				newHoldLastRow = true;
			}
			else if(objectsArray[startingArrayPos+0] == 2)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOPlatformDisintegrates;
				platformOffset = 0;

				newHoldLastRow = true;
			}
			else if(objectsArray[startingArrayPos+0] == 20)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}

				platformStyle = GOPlatformMoving;
				platformOffset = 0;

				newHoldLastRow = true;
			}
			else if(objectsArray[startingArrayPos+0] == 21)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOPlatformMovingDisintegrates;
				platformOffset = 0;

				newHoldLastRow = true;
			}
			else if(objectsArray[startingArrayPos+0] == 6)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOMeatFactory;
				platformOffset = MeatFactoryPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 3)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				// Code 3 takes its type and offset from the caller, so the same template can hold
				// whichever hazard the caller passes.
				platformStyle = GOHazardType;
				platformOffset = GOHazardPlatformOffset;
				
			}
			else if(objectsArray[startingArrayPos+0] == 8)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOGrill;
				platformOffset = GrillPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 23)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOButcher;
				platformOffset = ButcherPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 25)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOTRex;
				platformOffset = TRexPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 4)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOTornado;
				platformOffset = TornadoPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 7)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOGrinder;
				platformOffset = GrinderPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 5)
			{
				if(float.Parse(objectsArray[startingArrayPos+1].ToString()) == 1)
				{
					EndX = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = ColStartPos + ColStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				else
				{
					EndX = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+2].ToString());
					EndZ = platformY + RowStep*float.Parse(objectsArray[startingArrayPos+3].ToString());
				}
				platformStyle = GOElectricFence;
				platformOffset = ElectricFencePlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 10)
			{
				// Codes 10, 12, 9, 24, 13 and 11 place a normal platform with EndX and EndZ left
				// at -1. They queue a second object in the same cell through GONextType; for 10
				// and 11 this happens only on the carrier.
				platformStyle = GOPlatformNormal;
				platformOffset = 0;

				newHoldLastRow = true;

				// Only the first carrier gets its item, because addedProt stays set for the rest
				// of the call. A bonus carrier's own platform becomes disintegrating.
				if(protFound && !addedProt)
				{
					GONextType = GOHorseCostume;
					GONextOffset = HorseCostumePlatformOffset;
					addedProt = true;
					
					if(bonusPlatform)
					{ 
						platformStyle = GOPlatformDisintegrates; 
					}
				}
			}
			else if(objectsArray[startingArrayPos+0] == 12)
			{
				platformStyle = GOPlatformNormal;
				platformOffset = 0;
				newHoldLastRow = true;

				GONextType = GOWings;
				GONextOffset = WingsPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 9)
			{
				platformStyle = GOPlatformNormal;
				platformOffset = 0;
				newHoldLastRow = true;

				GONextType = GOSpring;
				GONextOffset = SpringPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 24)
			{
				platformStyle = GOPlatformNormal;
				platformOffset = 0;
				newHoldLastRow = true;
				
				GONextType = GOPogoStick;
				GONextOffset = PogoStickPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 13)
			{
				platformStyle = GOPlatformNormal;
				platformOffset = 0;
				newHoldLastRow = true;
				
				GONextType = GOHelicopter;
				GONextOffset = HelicopterPlatformOffset;
			}
			else if(objectsArray[startingArrayPos+0] == 11)
			{
				platformStyle = GOPlatformNormal;
				platformOffset = 0;
				newHoldLastRow = true;
				
				if(protFound && !addedProt)
				{
					GONextType = GOHaystack;
					GONextOffset = HaystackPlatformOffset;
					addedProt = true;
					
					if(bonusPlatform)
					{ 
						platformStyle = GOPlatformDisintegrates;
					}
				}
			}
			// An entry whose code matched no branch leaves platformStyle at -1 and writes nothing,
			// so maxRowOffset counts only placed entries.
			if(platformStyle > -1)
			{
				if(objectsArray[startingArrayPos+6] > maxRowOffset ){ maxRowOffset = objectsArray[startingArrayPos+6]; }
				// Record slots: Y adds the type's offset to the row height, and X comes from
				// column [7]. Arg1 keeps the mode flag, Arg2 and Arg3 hold the end positions, and
				// Arg4 and Arg5 pass [4] and [5] through.
				ObjAry[(int)(curArrayEntry+MyGOType)] = platformStyle;
				ObjAry[(int)(curArrayEntry+MyGOObjPosY)] = (TotalRowsForGame + objectsArray[startingArrayPos+6])*RowStep+platformOffset;
				ObjAry[(int)(curArrayEntry+MyGOObjPosX)] = ColStartPos + ColStep*objectsArray[startingArrayPos+7];
				ObjAry[(int)(curArrayEntry+MyGOObjPosZ)] = 0;
				ObjAry[(int)(curArrayEntry+MyGOColumn)] = objectsArray[startingArrayPos+7];
				ObjAry[(int)(curArrayEntry+MyGORow)] = TotalRowsForGame + objectsArray[startingArrayPos+6];
				ObjAry[(int)(curArrayEntry+MyGOArg1)] = objectsArray[startingArrayPos+1];
				ObjAry[(int)(curArrayEntry+MyGOArg2)] = EndX;
				ObjAry[(int)(curArrayEntry+MyGOArg3)] = EndZ;
				ObjAry[(int)(curArrayEntry+MyGOArg4)] = objectsArray[startingArrayPos+4];
				ObjAry[(int)(curArrayEntry+MyGOArg5)] = objectsArray[startingArrayPos+5];
				// Step to the next 12-float record. curArrayEntry only grows here, so the caller
				// must leave room in ObjAry for up to two records per entry.
				curArrayEntry = curArrayEntry + 12;
				
				// The queued pickup shares the platform's row, column, flag and end values; it
				// differs only in type and Y offset.
				if(GONextType > -1)
				{
					if(objectsArray[startingArrayPos+6] > maxRowOffset ){ maxRowOffset = objectsArray[startingArrayPos+6]; }
					ObjAry[(int)(curArrayEntry+MyGOType)] = GONextType;
					ObjAry[(int)(curArrayEntry+MyGOObjPosY)] = (TotalRowsForGame + objectsArray[startingArrayPos+6])*RowStep+GONextOffset;
					ObjAry[(int)(curArrayEntry+MyGOObjPosX)] = ColStartPos + ColStep*objectsArray[startingArrayPos+7];
					ObjAry[(int)(curArrayEntry+MyGOObjPosZ)] = 0;
					ObjAry[(int)(curArrayEntry+MyGOColumn)] = objectsArray[startingArrayPos+7];
					ObjAry[(int)(curArrayEntry+MyGORow)] = TotalRowsForGame + objectsArray[startingArrayPos+6];
					ObjAry[(int)(curArrayEntry+MyGOArg1)] = objectsArray[startingArrayPos+1];
					ObjAry[(int)(curArrayEntry+MyGOArg2)] = EndX;
					ObjAry[(int)(curArrayEntry+MyGOArg3)] = EndZ;
					ObjAry[(int)(curArrayEntry+MyGOArg4)] = objectsArray[startingArrayPos+4];
					ObjAry[(int)(curArrayEntry+MyGOArg5)] = objectsArray[startingArrayPos+5];
					curArrayEntry = curArrayEntry + 12;

				}
				
				if(newHoldLastRow)
				{
					HoldLastRow = ObjAry[(int)(curArrayEntry+MyGORow)];
				}
			}
			HoldRow++;
		}

		// Advance past the tallest placed entry. For example, placed offsets 0 to 4 raise row and
		// TotalRowsForGame by 5, and CurRowPos becomes the new row count times 0.8.
		row = row + maxRowOffset + 1;
		TotalRowsForGame = TotalRowsForGame + maxRowOffset + 1;
		CurRowPos = TotalRowsForGame*RowStep;
		
		return row;
		
	}
	
	public virtual void addScore (float amt)
	{
		// Adds amt and refreshes the label with the localized prefix; a negative amt lowers the
		// score.
		TotalScore = TotalScore + amt;
		GuiScoreText.text = Language.Get("SCORE:")+TotalScore;
	}

	public virtual IEnumerator addTimesLeft (bool adFinished, int noOfPlays)
	{
		// adFinished chooses between reward and failure. Both paths wait 0.25 s of scaled time,
		// then reset languageCodeSub (0 to 7) and the menu language label to match
		// CurrentLanguageCode. A code outside the eight listed shows no message.
		if(adFinished)
		{
			// Plays are added and saved to PlayerPrefs under timesLeft before the wait, so the
			// reward persists even if the coroutine stops early.
			timesLeft = timesLeft + noOfPlays;
			PlayerPrefs.SetFloat("timesLeft",timesLeft);
			updatePlaysLeftText();
			yield return new WaitForSeconds(1f*0.25f);
			
			if(CurrentLanguageCode == "EN")
			{
				languageCodeSub = 0;
				MainMenuLanguageText.text = Language.Get("ENGLISH");
				StartCoroutine(ShowMessage("More Plays", "", "Thank you for watching the video! Five plays have been added.", 0f, 5f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "ZH")
			{
				languageCodeSub = 1;
				MainMenuLanguageText.text = Language.Get("CHINESE");
				StartCoroutine(ShowMessage("更戏剧", "", "感谢收看视频! 五的生活已被添加。", 0f, 5f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "DE")
			{
				languageCodeSub = 2;
				MainMenuLanguageText.text = Language.Get("GERMAN");
				StartCoroutine(ShowMessage("mehr spielt", "", "Vielen Dank für gerade das Video! Fünf Leben wurden hinzugefügt.", 0f, 5f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "FR")
			{
				languageCodeSub = 3;
				MainMenuLanguageText.text = Language.Get("FRENCH");
				StartCoroutine(ShowMessage("plus de jeux", "", "Merci d'avoir regardé la vidéo! Cinq vies ont été ajoutées.", 0f, 5f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "IT")
			{
				languageCodeSub = 4;
				MainMenuLanguageText.text = Language.Get("ITALIAN");
				StartCoroutine(ShowMessage("più ascolti", "", "Grazie per guardare il video! sono stati aggiunti cinque giochi.", 0f, 5f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "ES")
			{
				languageCodeSub = 5;
				MainMenuLanguageText.text = Language.Get("SPANISH");
				StartCoroutine(ShowMessage("más jugadas", "", "Gracias por ver el video! Se han añadido cinco jugadas.", 0f, 5f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "KO")
			{
				languageCodeSub = 6;
				MainMenuLanguageText.text = Language.Get("KOREAN");
				StartCoroutine(ShowMessage("더 플레이", "", "동영상을 시청 해 주셔서 감사합니다! 다섯 연극 이 추 가되었습니다 .", 0f, 5f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "JA")
			{
				languageCodeSub = 7;
				MainMenuLanguageText.text = Language.Get("JAPANESE");
				StartCoroutine(ShowMessage("より多くの演劇", "", "ビデオを見 てくれてありがとう ファイブ演劇が追 加されました。", 0f, 5f, "MessageBackground"));
			}
		}
		else
		{
			// No plays are added on failure; only a 4-second notice is shown.
			yield return new WaitForSeconds(1f*0.25f);
			if(CurrentLanguageCode == "EN")
			{
				languageCodeSub = 0;
				MainMenuLanguageText.text = Language.Get("ENGLISH");
				StartCoroutine(ShowMessage("More Plays", "", "Get More Plays Failed. You need to watch the whole video to earn plays.", 0f, 4f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "ZH")
			{
				languageCodeSub = 1;
				MainMenuLanguageText.text = Language.Get("CHINESE");
				StartCoroutine(ShowMessage("更戏剧", "", "获得更多的戏剧失败 您需要观看整 个视频赚取戏剧。", 0f, 4f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "DE")
			{
				languageCodeSub = 2;
				MainMenuLanguageText.text = Language.Get("GERMAN");
				StartCoroutine(ShowMessage("mehr spielt", "", "Bekommen Sie mehr Spiele fehlgeschlagen. Sie müssen das ganze Video zu sehen Stücke zu verdienen.", 0f, 4f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "FR")
			{
				languageCodeSub = 3;
				MainMenuLanguageText.text = Language.Get("FRENCH");
				StartCoroutine(ShowMessage("plus de jeux", "", "Obtenez Plus Plays Failed. Vous avez besoin de regarder toute la vidéo pour gagner des pièces.", 0f, 4f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "IT")
			{
				languageCodeSub = 4;
				MainMenuLanguageText.text = Language.Get("ITALIAN");
				StartCoroutine(ShowMessage("più ascolti", "", "Get More Plays non riuscita. Hai bisogno di guardare l'intero video per guadagnare giochi.", 0f, 4f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "ES")
			{
				languageCodeSub = 5;
				MainMenuLanguageText.text = Language.Get("SPANISH");
				StartCoroutine(ShowMessage("más jugadas", "", "Obtener más jugadas fallado. Usted necesita mirar el vídeo completo para ganar juegos.", 0f, 4f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "KO")
			{
				languageCodeSub = 6;
				MainMenuLanguageText.text = Language.Get("KOREAN");
				StartCoroutine(ShowMessage("더 플레이", "", "더 많은 재생 실패 하기. 당신은 놀이를 적립 전체 비디오를 볼 필요가있다.", 0f, 4f, "MessageBackground"));
			}
			else if(CurrentLanguageCode == "JA")
			{
				languageCodeSub = 7;
				MainMenuLanguageText.text = Language.Get("JAPANESE");
				StartCoroutine(ShowMessage("より多くの演劇", "", "詳細プレイズは取得できませんでした あなたは演劇を得るために全体の ビデオを見てする必要があります。", 0f, 4f, "MessageBackground"));
			}
		}
		
	}
	
	public virtual IEnumerator ShowMessage (string title1, string title2, string message, float delayStart, float showTime, string imageName)
	{
		// Shows the shared messaging object, then hides it after delayStart + showTime + 0.3 s;
		// e.g. a 0 s delay with 5 s of show time gives 5.3 s.
		myMessaging.gameObject.SetActive(true);
		myMessaging.ShowMessage(title1, title2, message, delayStart, showTime, imageName);
		yield return new WaitForSeconds(delayStart+showTime+0.3f);
		myMessaging.gameObject.SetActive(false);
	}

	/// <summary>
	/// Blinks the main-menu cow eyes at random intervals for as long as the main menu is the
	/// current mode.
	/// </summary>
	public virtual IEnumerator blinkEyes ()
	{
		float ranTime;
		// With the int Random.Range, the first gap is 2 to 5 s and later gaps are 2 to 7 s.
		ranTime = Random.Range(2,6);
		while(CurrentGameMode == GMMainMenu)
		{
			yield return new WaitForSeconds (ranTime);
			// The mode is checked again after the wait, so leaving the menu mid-wait skips the
			// blink and ends the loop.
			if(CurrentGameMode == GMMainMenu)
			{
				yield return new WaitForSeconds (1f*0.1f);
				// Eye materials step 6, 7, then back to 1 over 0.4 s. With flamingGrill set, the
				// timing still runs but the material is left unchanged.
				if(!flamingGrill){ MainMenuCowEyes.GetComponent<Renderer>().material = MainMenuCowEyes6;}
				yield return new WaitForSeconds (1f*0.2f);
				if(!flamingGrill){ MainMenuCowEyes.GetComponent<Renderer>().material = MainMenuCowEyes7;}
				yield return new WaitForSeconds (1f*0.1f);
				if(!flamingGrill){ MainMenuCowEyes.GetComponent<Renderer>().material = MainMenuCowEyes1;}
				ranTime = Random.Range(2,8);
			}
			
		}
	}

	/// <summary>
	/// Plays the click sound at most once per 0.1 s of real time and, when changeColor is set,
	/// zeroes the button's blue channel for 1.5 s.
	/// </summary>
	public virtual IEnumerator buttonClicked (bool changeColor, GUITexture textureToChange)
	{
		// realtimeSinceStartup ignores timeScale, so the debounce works while paused. For example,
		// a last click at 3.00 s rejects a click at 3.05 s and accepts one at 3.10 s.
		if(LastClickTime + 0.1f <= Time.realtimeSinceStartup)
		{
			// The debounce window counts from this accepted click.
			LastClickTime = Time.realtimeSinceStartup;
			playAudioClip(ButtonClickAudio, Vector3.zero, SoundFXVolume, false);

			// A button still flashing from an earlier click has no blue to save; that click
			// puts its blue back.
			if(changeColor && textureToChange.color.b != 0)
			{
				float HoldButtonColor = textureToChange.color.b;
				Color buttonColor = textureToChange.color;
				buttonColor.b = 0;
				textureToChange.color = buttonColor;
				// WaitForSeconds runs on scaled time, so with timeScale at zero the blue stays off
				// until time resumes.
				yield return new WaitForSeconds(1.5f);
				buttonColor = textureToChange.color;
				buttonColor.b = HoldButtonColor;
				textureToChange.color = buttonColor;
			}
		}
	}
}

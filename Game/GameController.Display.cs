/*
 * Sets up the game's menus and screens and places each row of level objects. The options buttons
 * get their images from four on/off settings and a language offset. The reset-high-scores screen
 * opens as a coroutine. showRow reads consecutive records from the flat float array ObjAry,
 * starting at the shared cursor CurObjSub. For each record it takes a free pooled object of that
 * type, positions and configures it, and notes it in a ring of (type, script number) pairs. If too
 * many rows pass without one, it adds a platform. slideObject starts SlideIt coroutines, and
 * spawnPlayer moves the spawn marker and the player to the first platform's column.
 */
using System.Collections;
using UnityEngine;

public partial class GameController : MonoBehaviour
{
	public virtual  void  showOptionsButtons (  ) {
		// Each setting drives a pair of buttons that always get complementary images: nonzero
		// gives On 385 and Off 388, zero gives On 387 and Off 386. Each index is shifted by
		// languageCodeSub * 16, so each language owns a block of 16 images; for example
		// languageCodeSub 2 turns 385 into 417.
		TextureMapScript LScript;
		if (SoundFXVolume != 0) {
			// The component is looked up by its type name and cast, so a button without a
			// TextureMapScript throws an InvalidCastException or a null reference here.
			LScript = (TextureMapScript)OptionsButtonSoundsOn.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(385 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonSoundsOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(388 + (languageCodeSub * 16));
		}
		else {
			LScript = (TextureMapScript)OptionsButtonSoundsOn.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(387 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonSoundsOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(386 + (languageCodeSub * 16));
		}
		// The score-submit, facts and messages pairs below repeat the sound pair's scheme exactly,
		// just driven by their own setting.
		if (ScoreSubmitAuto != 0) {
			LScript = (TextureMapScript)OptionsButtonScoreSubmitAuto.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(385 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonScoresSubmitOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(388 + (languageCodeSub * 16));
		}
		else {
			LScript = (TextureMapScript)OptionsButtonScoreSubmitAuto.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(387 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonScoresSubmitOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(386 + (languageCodeSub * 16));
		}
		if (ShowFacts != 0) {
			LScript = (TextureMapScript)OptionsButtonFactsOn.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(385 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonFactsOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(388 + (languageCodeSub * 16));
		}
		else {
			LScript = (TextureMapScript)OptionsButtonFactsOn.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(387 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonFactsOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(386 + (languageCodeSub * 16));
		}
		if (ShowMessages != 0) {
			LScript = (TextureMapScript)OptionsButtonMessagesOn.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(385 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonMessagesOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(388 + (languageCodeSub * 16));
		}
		else {
			LScript = (TextureMapScript)OptionsButtonMessagesOn.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(387 + (languageCodeSub * 16));
			LScript = (TextureMapScript)OptionsButtonMessagesOff.transform.GetComponent("TextureMapScript");
			LScript.loadTextureMapImage(386 + (languageCodeSub * 16));
		}
	}

	public virtual IEnumerator showResetHighScores (  ) {
		// The group is enabled before it slides in, so it is active while SlideIt moves it
		// forward.
		enableFields(ResetHighScoresGroup,true);
		fadeBackground(DarkBackgroundTexture,false,"GUITexture");
		slideObject(ResetHighScoresGroup,"forward");
		// The mode switches at once, but MenuButtonPressed stays true until one second after the
		// slide starts.
		CurrentGameMode = GMResetHighScores;
		yield return new WaitForSeconds(1);
		MenuButtonPressed = false;
	}

	public virtual  void  showScoringFields (  ) {
		// The three labels are only switched on here, and only once a game has started; this
		// method never turns them off.
		if (GameStarted) {
			GuiSavesText1.enabled = true;
			GuiScoreText.enabled = true;
			GuiHeightText.enabled = true;
		}
	}

	// Shows the given row from the object array
	public virtual  void  showRow ( float rowNo  ) {
		float StartObjSub;
		float FindObjNo;
		float loopCtr;
		int PlatformCtr;
		float objType;

		// Clear PlatformsNosUsed array
		for (PlatformCtr = 0; PlatformCtr < 6; PlatformCtr++) {
			// PlatformsNosUsed is indexed by a record's column (see the normal-platform branch),
			// so columns must lie in 0..5. A -1 marks a column with no normal platform this row.
			PlatformsNosUsed[PlatformCtr] = -1;
		}
		StartObjSub = CurObjSub;
		FindObjNo = ObjAry.Length;
		// TotalRowsShown counts every showRow call. It gives each row its screen row number and
		// its height, independent of the rowNo read from the array.
		TotalRowsShown  += 1 ;
		// loopCtr steps by one per record while CurObjSub steps by a whole record. The bound
		// therefore only caps the number of passes; the real exit is the break when a record's row
		// differs from rowNo. A row's records must sit together starting at CurObjSub.
		for (loopCtr = StartObjSub; loopCtr < FindObjNo; loopCtr++) {
			if (ObjAry[(int)(CurObjSub + MyGORow)] == rowNo) {
				foundObject = false;
				// A matching record is renumbered to the current screen row and its Y set to row *
				// RowStep. For example TotalRowsShown 12 and RowStep 1.5 give row 12 and Y 18.
				// After this the record no longer holds rowNo.
				if (ObjAry[(int)(CurObjSub + MyGORow)] != TotalRowsShown) {
					ObjAry[(int)(CurObjSub + MyGORow)] = TotalRowsShown;
					ObjAry[(int)(CurObjSub + MyGOObjPosY)] = (TotalRowsShown * RowStep);
				}
				objType = ObjAry[(int)(CurObjSub + MyGOType)];
				if (objType == GOPlatformNormal) {
					// Every type branch follows the same pattern: ask its pool for a free index
					// (-1 means none is free, so the object is skipped and foundObject stays
					// false), store that index in the record's script-number field, then place the
					// pooled script at the record's X, Y, Z.
					nextObjectNo = getNextAvailablePlatform();
					if (nextObjectNo > -1) {
						foundObject = true;
						// Only normal platforms are noted per column; the other platform kinds
						// below fill no PlatformsNosUsed slot.
						PlatformsNosUsed[(int)ObjAry[(int)(CurObjSub + MyGOColumn)]] = nextObjectNo;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						PlatformScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						// Arg1 value 3 on a normal platform turns off bouncing and records its
						// height in BossLevelHeight.
						if (ObjAry[(int)(CurObjSub + MyGOArg1)] == 3) {
							PlatformScriptArray[(int)nextObjectNo].noBouncePlatform = true;
							BossLevelHeight = ObjAry[(int)(CurObjSub + MyGOObjPosY)];
						}
						// LastRowForPlatform feeds the forced-platform check after the loop.
						// Normal, moving, disintegrating and moving-disintegrating platforms
						// update it; breakable platforms, springs and hazards do not.
						LastRowForPlatform = TotalRowsShown;
					}
				}
				else if (objType == GOSpring) {
					nextObjectNo = getNextAvailableSpring();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						SpringScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
					}
				}
				else if (objType == GOPogoStick) {
					nextObjectNo = getNextAvailablePogoStick();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						PogoStickScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
					}
				}
				else if (objType == GOWings) {
					nextObjectNo = getNextAvailableWings();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						WingsScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
					}
				}
				else if (objType == GOHelicopter) {
					nextObjectNo = getNextAvailableHelicopter();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						HelicopterScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
					}
				}
				else if (objType == GOHaystack) {
					nextObjectNo = getNextAvailableHaystack();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						HaystackScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
					}
				}
				else if (objType == GOHorseCostume) {
					nextObjectNo = getNextAvailableHorseCostume();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						HorseCostumeScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
					}
				}
				else if (objType == GOGrinder) {
					nextObjectNo = getNextAvailableGrinder();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						GrinderScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						// For hazards, Arg1 1 or 2 makes the object movable, with Args 1 to 5
						// passed through unchanged.
						if ((ObjAry[(int)(CurObjSub + MyGOArg1)] == 1) || (ObjAry[(int)(CurObjSub + MyGOArg1)] == 2)) {
							GrinderScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,	ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						}
						// nextHazardPositionY of -1 means no hazard height is pending. Only the
						// first hazard placed while it is -1 records its height and triggers
						// checkForCowPieDrop.
						if (nextHazardPositionY == -1) {
							nextHazardPositionY = myVector.y;
							ThePlayerScript.checkForCowPieDrop(ObjAry[(int)(CurObjSub + MyGOType)] ,ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,ShowShootingMessage);
						}
					}
				}
				else if (objType == GOTornado) {
					nextObjectNo = getNextAvailableTornado();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						TornadoScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						if ((ObjAry[(int)(CurObjSub + MyGOArg1)] == 1) || (ObjAry[(int)(CurObjSub + MyGOArg1)] == 2)) {
							TornadoScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,	ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						}
						if (nextHazardPositionY == -1) {
							nextHazardPositionY = myVector.y;
							ThePlayerScript.checkForCowPieDrop(ObjAry[(int)(CurObjSub + MyGOType)] ,ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,ShowShootingMessage);
						}
					}
				}
				else if (objType == GOElectricFence) {
					nextObjectNo = getNextAvailableElectricFence();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						ElectricFenceScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						if ((ObjAry[(int)(CurObjSub + MyGOArg1)] == 1) || (ObjAry[(int)(CurObjSub + MyGOArg1)] == 2)) {
							ElectricFenceScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,	ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						}
						if (nextHazardPositionY == -1) {
							nextHazardPositionY = myVector.y;
							ThePlayerScript.checkForCowPieDrop(ObjAry[(int)(CurObjSub + MyGOType)] ,ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,ShowShootingMessage);
						}
					}
				}
				else if (objType == GOGrill) {
					nextObjectNo = getNextAvailableGrill();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						GrillScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						if ((ObjAry[(int)(CurObjSub + MyGOArg1)] == 1) || (ObjAry[(int)(CurObjSub + MyGOArg1)] == 2)) {
							GrillScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						}
						// On a grill, Arg1 value 4 starts a homing coroutine aimed at ThePlayer,
						// with Arg2 as its parameter. It is started through this controller's
						// StartCoroutine, so the coroutine belongs to the controller and not to
						// the grill.
						if (ObjAry[(int)(CurObjSub + MyGOArg1)] == 4) {
							StartCoroutine(GrillScriptArray[(int)nextObjectNo].setIsHomingDevice(ThePlayer ,ObjAry[(int)(CurObjSub + MyGOArg2)]));
						}
						if (nextHazardPositionY == -1) {
							nextHazardPositionY = myVector.y;
							ThePlayerScript.checkForCowPieDrop(ObjAry[(int)(CurObjSub + MyGOType)] ,ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,ShowShootingMessage);
						}
					}
				}
				else if (objType == GOButcher) {
					nextObjectNo = getNextAvailableButcher();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						ButcherScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						if ((ObjAry[(int)(CurObjSub + MyGOArg1)] == 1) || (ObjAry[(int)(CurObjSub + MyGOArg1)] == 2)) {
							ButcherScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,	ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						}
						if (nextHazardPositionY == -1) {
							nextHazardPositionY = myVector.y;
							ThePlayerScript.checkForCowPieDrop(ObjAry[(int)(CurObjSub + MyGOType)] ,ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,ShowShootingMessage);
						}
					}
				}
				else if (objType == GOTRex) {
					nextObjectNo = getNextAvailableTRex();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						TRexScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						if ((ObjAry[(int)(CurObjSub + MyGOArg1)] == 1) || (ObjAry[(int)(CurObjSub + MyGOArg1)] == 2)) {
							TRexScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						}
						if (nextHazardPositionY == -1) {
							nextHazardPositionY = myVector.y;
							ThePlayerScript.checkForCowPieDrop(ObjAry[(int)(CurObjSub + MyGOType)] ,ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,ShowShootingMessage);
						}
					}
				}
				else if (objType == GOMeatFactory) {
					nextObjectNo = getNextAvailableMeatFactory();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						MeatFactoryScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						if ((ObjAry[(int)(CurObjSub + MyGOArg1)] == 1) || (ObjAry[(int)(CurObjSub + MyGOArg1)] == 2)) {
							MeatFactoryScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,	ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						}
						if (nextHazardPositionY == -1) {
							nextHazardPositionY = myVector.y;
							// The meat factory passes 0 here instead of ShowShootingMessage,
							// unlike every other hazard.
							ThePlayerScript.checkForCowPieDrop(ObjAry[(int)(CurObjSub + MyGOType)] ,ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,0/* do not show message */);
						}
					}
				}
				else if (objType == GOPlatformBreakable) {
					// Breakable, moving and disintegrating platforms draw from the same pool as
					// normal platforms and differ only in the setters called after placement.
					nextObjectNo = getNextAvailablePlatform();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						PlatformScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						PlatformScriptArray[(int)nextObjectNo].setIsBreakable();
					}
				}
				else if (objType == GOPlatformMoving) {
					nextObjectNo = getNextAvailablePlatform();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						PlatformScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						PlatformScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,	ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						LastRowForPlatform = TotalRowsShown;
					}
				}
				else if (objType == GOPlatformDisintegrates) {
					nextObjectNo = getNextAvailablePlatform();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						PlatformScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						// The flag passed to setDoesDisintegrate tells plain disintegrating
						// platforms (false) from moving ones (true).
						PlatformScriptArray[(int)nextObjectNo].setDoesDisintegrate(false);
						LastRowForPlatform = TotalRowsShown;
					}
				}
				else if (objType == GOPlatformMovingDisintegrates) {
					nextObjectNo = getNextAvailablePlatform();
					if (nextObjectNo > -1) {
						foundObject = true;
						ObjAry[(int)(CurObjSub + MyGOScriptNo)] = nextObjectNo;
						myVector = new Vector3(ObjAry[(int)(CurObjSub + MyGOObjPosX)] , ObjAry[(int)(CurObjSub + MyGOObjPosY)] ,	ObjAry[(int)(CurObjSub + MyGOObjPosZ)] );
						PlatformScriptArray[(int)nextObjectNo].isAvailable(ObjAry[(int)(CurObjSub + MyGORow)] ,ObjAry[(int)(CurObjSub + MyGOColumn)] ,( false ),myVector);
						PlatformScriptArray[(int)nextObjectNo].setIsMovable(ObjAry[(int)(CurObjSub + MyGOArg1)] ,ObjAry[(int)(CurObjSub + MyGOArg2)] ,	ObjAry[(int)(CurObjSub + MyGOArg3)] ,ObjAry[(int)(CurObjSub + MyGOArg4)] ,ObjAry[(int)(CurObjSub + MyGOArg5)] );
						PlatformScriptArray[(int)nextObjectNo].setDoesDisintegrate(true);
						LastRowForPlatform = TotalRowsShown;
					}
				}

				if (foundObject) {
					// DisplayedObjectsArray is a ring of (type, script number) pairs. The wrap
					// check runs only after both writes. For example, with length 10 and ObjectCtr
					// 8, the writes land in slots 8 and 9, then ObjectCtr becomes 10 and wraps to
					// 0.
					DisplayedObjectsArray[(int)ObjectCtr] = ObjAry[(int)(CurObjSub + MyGOType)];
					ObjectCtr  += 1 ;
					DisplayedObjectsArray[(int)ObjectCtr] = ObjAry[(int)(CurObjSub + MyGOScriptNo)];
					ObjectCtr  += 1 ;
					if (!(ObjectCtr <= DisplayedObjectsArray.Length - 1)) {
						ObjectCtr = 0;
					}
				}
				// Moves on by one record width, and back to 0 once past the last record.
				CurObjSub = (int)(CurObjSub + MyGOSubscripts);
				// The cursor persists in CurObjSub between calls, so the next showRow continues at
				// the record after this row. Wrapping to 0 makes the level data repeat.
				if (CurObjSub >= ObjAry.Length) {
					CurObjSub = 0;
				}
			}
			else {
				break;
			}
		}

		if (!calibratingPlayer) { // Always show normal platform in middle
				// A platform is forced only when more than three rows have passed since the last
				// one. For example, TotalRowsShown 20 and LastRowForPlatform 16 give 4, so a
				// platform is added in column 0 at ColStartPos.
				if (!((TotalRowsShown - LastRowForPlatform) <= 3)) {
					nextObjectNo = getNextAvailablePlatform();
					if (nextObjectNo > -1) {
						foundObject = true;
						PlatformsNosUsed[0] = nextObjectNo;
						myVector = new Vector3(ColStartPos,TotalRowsShown * RowStep,0);
						// Unlike the records above, this platform is given the array's rowNo, not
						// the renumbered row, though its Y uses TotalRowsShown.
						PlatformScriptArray[(int)nextObjectNo].isAvailable(rowNo ,0 ,( false ),myVector);
						LastRowForPlatform = TotalRowsShown;
						DisplayedObjectsArray[(int)ObjectCtr] = GOPlatformNormal;
						ObjectCtr  += 1 ;

						DisplayedObjectsArray[(int)ObjectCtr] = nextObjectNo;
						ObjectCtr  += 1 ;
						if (!(ObjectCtr <= DisplayedObjectsArray.Length - 1)) {
							ObjectCtr = 0;
						}
					}
					else {
						// With no free platform, slot 0 is reclaimed: it is first reset with row
						// and column -1 and the true flag, then placed as the forced platform. The
						// forced platform therefore always appears, at the cost of whatever slot 0
						// was showing.
						nextObjectNo = 0;
						PlatformScriptArray[0].isAvailable(-1 ,-1, true,Vector3.zero);
						foundObject = true;
						PlatformsNosUsed[0] = nextObjectNo;
						myVector = new Vector3(ColStartPos,TotalRowsShown * RowStep,0);
						PlatformScriptArray[(int)nextObjectNo].isAvailable(rowNo ,0 ,( false ),myVector);
						LastRowForPlatform = TotalRowsShown;
						DisplayedObjectsArray[(int)ObjectCtr] = GOPlatformNormal;
						ObjectCtr  += 1 ;

						DisplayedObjectsArray[(int)ObjectCtr] = nextObjectNo;
						ObjectCtr  += 1 ;
						if (!(ObjectCtr <= DisplayedObjectsArray.Length - 1)) {
							ObjectCtr = 0;
						}
					}
				}
		}

		// The row read from the array is stored before the per-column platform list is passed on,
		// along with the foundIt field, to setPlatformTypesForRow.
		lastRowShownFromArray = rowNo;
		setPlatformTypesForRow(PlatformsNosUsed,foundIt);
	}


	public virtual  void  slideObject ( UnityEngine.Transform objectToSlide , string Dir ) {
		// The component is found by type name and cast. Only the exact strings "back" and
		// "forward" start a slide; any other value does nothing.
		SlideIt slideScript = (SlideIt)objectToSlide.GetComponent("SlideIt");
		if (Dir == "back") StartCoroutine(slideScript.slideBack());
		if (Dir == "forward") StartCoroutine(slideScript.slideForward());
	}

	public virtual void spawnPlayer (   ) {
		// Transform.position returns a Vector3 copy, so each change is read into a local, edited
		// and written back; assigning to position.x directly does not compile.
		float targetColPos = firstPlatformPosX;
		Vector3 spawnPos = SpawnSphere.position;
		spawnPos.x = targetColPos;
		SpawnSphere.position = spawnPos;
		// The player's X is read back from SpawnSphere after the move, so both end up at
		// firstPlatformPosX.
		float SpawnColPos = SpawnSphere.position.x;
		Vector3 playerPos = ThePlayer.position;
		playerPos.x = SpawnColPos;
		ThePlayer.position = playerPos;
		// The player is always put at height 0, whatever row the first platform is on.
		int RowToSpawnOn = 0;
		playerPos = ThePlayer.position;
		playerPos.y = RowToSpawnOn;
		ThePlayer.position = playerPos;
	}

}

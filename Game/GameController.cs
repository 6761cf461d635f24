using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public partial class GameController : MonoBehaviour {
	
	//Global Variables
	
	// Local Game Stats Variables
	public UnityAds myAdScript;
	/// <summary>
	/// This class is declared partial, so it holds only state here. Public fields are serialized by
	/// Unity and set in the Inspector; the scene's values override any initializer. Non-public
	/// fields without a serialization attribute start at their C# defaults on every load.
	/// </summary>
	public CompleteProject.Purchaser myPurchaserScript;
	
	// Debugging
	bool Debugging;
	/// <summary>
	/// Public, so it can be toggled per scene in the Inspector. The private Debugging flag above
	/// cannot be, and stays false unless assigned in code.
	/// </summary>
	public bool CowDoesNotStop;
	
	//KeyBoard
	TouchScreenKeyboard myKeyboard;
	/// <summary>
	/// The keyboard state is kept in fields because TouchScreenKeyboard is polled across frames
	/// rather than returning text at once.
	/// </summary>
	bool keyboardIsDisplayed;
	string keyboardText;
	//End of KeyBoard Variables
	
	//Setup Objects Texture Maps
	public TextureMapScript titleTextureScript;
	
	//Accelerometer Variables
	float AcceleratorForce;
	float StartingAcceleratorForce;
	/// <summary>
	/// Public, so the editor can switch it on for platforms without an accelerometer without a code
	/// change.
	/// </summary>
	public bool SimulateAccelerometer;//EditorPlatformSimulation
	
	
	
	
	//Velocity Variables
	public Vector3 HoldVel;
	float speed;//player speed
	float timeScaleSpeed;
	float startingTimeScale;
	float VelMin;
	float VelMax;
	float aryCtr;
	
	//Error Messaging or Flow Of Game Messages
	public Messaging myMessaging;
	//End of Error Messaging Variables
	
	//Rotaion Dampen Variables
	Quaternion CurrentRotation;
	/// <summary>
	/// The current and wanted rotations are kept as a pair because a damped turn needs both ends
	/// across frames.
	/// </summary>
	Quaternion WantedRotation;
	public Vector3 Dir;
	
	//GUI Variables
	public GUIText GuiTextObj;
	public GUIText GuiScoreText;
	public GUIText GuiSavesText1;
	public GUIText GuiSavesText2;
	public GUIText GuiSavesText3;
	public GUIText GuiHeightText;
	public GUIText GuiMessagingText;
	
	/// <summary>
	/// NextHeight is an int while TotalHeight is a float, so any comparison between them mixes
	/// types.
	/// </summary>
	public int NextHeight;
	public bool FlashingMessage;
	
	//Scoring Background Variables
	public GUITexture ScoringBackground;
	public Texture ScoringBackground1;
	public Texture ScoringBackground2;
	int HeightMessageStep;
	//End of Scoring Background Variables
	
	//Purchase NoAds Button
	public GUITexture PurchaseNoAds;
	public GUIText PurchaseNoAdsText;
	//End of Purchase No Ads Button Variables
	
	//Main Menu More Lives Button
	public GUITexture MainMenuMoreLives;
	public GUIText MainMenuMoreLivesText;
	//End of Main Menu More Lives Button Variables
	
	//End of GUI Variables
	
	//Trail Defaults
	public float TopHeight;
	public Transform CowPieShot;
	public Camera MainCamera;
	public Camera MainCamera2;
	public SmoothFollow MainCameraScript;
	public Transform MainCameraTransform;
	
	//Touch Movement Variables
	public Rigidbody ThePlayerRigidbody;
	Vector3 TouchStartPos;
	Vector3 TouchEndPos;
	bool TouchStarted;
	//End of Touch Movement Variables
	
	public Transform SpawnSphere;
	public Transform ThePlayer;
	public PlayerScript ThePlayerScript;
	
	public float Ctr;
	
	//Screen touching boundaries
	float CurPlayerVelX;
	//End of Screen touching boundaries
	
	public bool GameStarted;
	public float TotalScore;
	public float TotalSaves;
	
	
	//Bounce Variables
	public float TotalBounces;
	public float TotalHeight;
	float RowBonusAmt;
	float CurrentGameMode;
	float HoldCurrentGameMode;
	float HoldHowToPlayMode;
	/// <summary>
	/// The game mode ids below are plain floats that start at 0 until they are given distinct
	/// values. CurrentGameMode is compared against them, so two ids left equal cannot be told
	/// apart.
	/// </summary>
	float GMMainMenu;
	float GMSaveBetsy;
	float GMHighScores;
	float GMGameOver;
	float GMCalibration;
	float GMHowToPlay;
	float GMOptions;
	float GMGamePaused;
	float GMResetHighScores;
	float GMLanguageSelect;
	//End of Game Mode Variables
	
	//Sound Variables
	float MusicVolume;
	float SoundFXVolume;
	public AudioClip ButtonClickAudio;
	public AudioClip MainMenuMusicClip;
	public AudioClip MooAudio;
	public AudioClip MooScreechAudio;
	public AudioClip MooFadeAudio;
	public AudioClip Sizzle;
	public AudioClip Bounce;
	public AudioClip WingFlap;
	public AudioClip Crack;
	public AudioClip RoadKill;
	public AudioClip Spring;
	public AudioClip PogoStick;
	public AudioClip GrillPuff;
	public AudioClip HelicopterAudio;
	public AudioClip MeatFactory;
	public AudioClip Electricity;
	public AudioClip CowPieShotAudio;
	public AudioClip HaystackAudio;
	public AudioClip HorseAudio;
	public AudioClip HorseGallop;
	public AudioClip Banjo1;
	public AudioClip Banjo2;
	public AudioClip Banjo3;
	public AudioClip Grinder;
	public AudioClip GrinderSighted;
	public AudioClip TornadoSighted;
	public AudioClip MeatFactorySighted;
	public AudioClip ElectricFenceSighted;
	public AudioClip ButcherSighted;
	public AudioClip Boing;
	public AudioClip CowOverMoon;
	public AudioClip MessageAudio;
	public AudioClip ButcherChops;
	
	public AudioClip TRexSighted;
	public AudioClip TRexScreech;
	public AudioClip TRexChews;
	
	public AudioSource MainMenuAudioSource;
	public AudioSource SizzleAudioSource;
	public AudioSource MeatFactoryAudioSource;
	public AudioSource ElectricityAudioSource;
	public AudioSource GrinderAudioSource;
	
	
	
	public AudioSource LoopingAudioSource;
	
	
	//End of Sound Variables
	
	//MainMenu Variables
	public Transform MainMenuGroup;
	public MainMenuScript MainMenuScriptObj;
	public GUITexture MainMenuButtonPlay;
	public GUIText MainMenuLanguageText;
	public GUITexture MainMenuLanguageSelect;
	public GUITexture MainMenuPurchasedGame;
	public bool retrievingNewTexture;
	public GUITexture MainMenuButtonHighScores;
	public Transform MainMenuSmoke;
	public Transform MainMenuFlames;
	public GUITexture MainMenuButtonOptions;
	public bool flamingGrill;
	public Transform MainMenuCowEyes;
	/// <summary>
	/// The seven eye materials form one blink cycle in the order given by the trailing comments:
	/// open, closing, three closed frames, opening, open.
	/// </summary>
	public Material MainMenuCowEyes1;	// Open
	public Material MainMenuCowEyes2;	// OpenToClose
	public Material MainMenuCowEyes3;	// Close
	public Material MainMenuCowEyes4;	// Close
	public Material MainMenuCowEyes5;	// Close
	public Material MainMenuCowEyes6;	// CloseToOpen
	public Material MainMenuCowEyes7;	// Open
	public Transform MainMenuCowTail;
	/// <summary>
	/// The six tail materials are the wag stages in the order listed.
	/// </summary>
	public Material MainMenuCowTail1;	// Tail Start
	public Material MainMenuCowTail2;	// Tail Stage2
	public Material MainMenuCowTail3;	// Tail Stage3
	public Material MainMenuCowTail4;	// Tail Stage4
	public Material MainMenuCowTail5;	// Tail Stage5
	public Material MainMenuCowTail6;	// Tail Stage6
	
	//End of MainMenu Variables
	
	
	//Cutscene
	public Transform DarkBackgroundTransform;
	public GUITexture DarkBackgroundTexture;
	public Transform CutsceneGroup;
	public GUIText CutsceneText1;
	public GUIText CutsceneText2;
	public GUIText CutsceneText3;
	//End of Cutscene Variables
	
	//Calibration Variables
	public Transform CalibrationGroup;
	public GUITexture CalibrationButtonBack;
	public GUITexture CalibrationButtonSet;
	public GUITexture CalibrationButtonReset;
	public GUITexture CalibrationButtonBackText;
	public GUITexture CalibrationButtonSetText;
	public GUITexture CalibrationButtonResetText;
	public GUITexture CalibrationTitle;
	public GUIText CalibrationText;
	//End of Calibration Variables
	
	//HighScores
	public Transform HighScoresDisplay;
	public HighScores HighScoresScript;
	public HighScoresMenu HighScoresMenuScript;
	//End of HighScores
	
	//Reset HighScores
	public Transform ResetHighScoresGroup;
	public GUIText ResetScoresText1;
	public GUIText ResetScoresText2;
	public GUITexture ResetHighScoresButtonYes;
	public GUITexture ResetHighScoresButtonNo;
	public GUITexture ResetHighScoresResetText;
	public GUITexture ResetHighScoresScoresText;
	//End of Reset HighScores
	
	//How To Play
	public Transform HowToPlayGroup;
	public GUITexture HowToPlayButtonBack;
	public GUITexture HowToPlayButtonBackText;
	public GUITexture HowToPlayTitle;
	public GUIText HowToPlayText1;
	public GUIText HowToPlayText2;
	public GUIText HowToPlayText3;
	public GUIText HowToPlayText4;
	public GUIText HowToPlayText5;
	//End of How To Play
	
	//Game Over Menu Variables
	public Transform GameOverGroup;
	public GUITexture GameOverTitle;
	public GUITexture GameOverButtonMenu;
	public GUIText GameOverTextHeightLabel;
	public GUIText GameOverTextScoreLabel;
	public GUIText GameOverTextBouncesLabel;
	public GUIText GameOverTextSavesLabel;
	public GUIText GameOverTextHeight;
	public GUIText GameOverTextScore;
	public GUIText GameOverTextBounces;
	public GUIText GameOverTextSaves;
	public GUITexture GameOverButtonPlayAgain;
	public GUITexture GameOverButtonBuy;
	public GUITexture GameOverNameEntryBackground;
	public GUIText GameOverNameEntry;
	public GUIText GameOverTapToChange;
	public GUIText GameOverHighScoreMessage;
	public GUIText GameOverHighScoreMessageLocal;
	public Font GameOverNameEntryFontNormal;
	public GUIText GameOverTimesLeft;
	public GUIText GameOverTimesLeft2;
	public GUIText GameOverPostYourScore;
	public GUIText GameOverPostYourScoreMorePlays;
	//End of Game Over Variables
	
	//Options Menu Variables
	public Transform OptionsGroup;
	public GUITexture OptionsTitle;
	public GUITexture OptionsButtonBack;
	public GUITexture OptionsButtonResetScores;
	public GUITexture OptionsButtonCalibration;
	public GUITexture OptionsButtonScoreSubmitAuto;
	public GUITexture OptionsButtonScoresSubmitOff;
	public GUITexture OptionsButtonSoundsOn;
	public GUITexture OptionsButtonSoundsOff;
	public GUITexture OptionsButtonFactsOn;
	public GUITexture OptionsButtonFactsOff;
	public GUITexture OptionsButtonMessagesOn;
	public GUITexture OptionsButtonMessagesOff;
	public GUITexture OptionsNameEntryBackground;
	public GUIText OptionsNameEntry;
	public GUIText OptionsAutoScoreSubmitText;
	public GUIText OptionsSoundsText;
	public GUIText OptionsBetsyMessagesText;
	public GUIText OptionsCowFactsText;
	public GUIText OptionsTapToChange;
	//End of Options Variables
	
	//Language Select Variables
	public Transform LanguageSelectGroup;
	public GUITexture LanguageSelectTitle;
	public GUITexture LanguageSelectButton1;
	public GUITexture LanguageSelectButton2;
	public GUITexture LanguageSelectButton3;
	public GUITexture LanguageSelectButton4;
	public GUITexture LanguageSelectButton5;
	public GUITexture LanguageSelectButton6;
	public GUITexture LanguageSelectButton7;
	public GUITexture LanguageSelectButton8;
	
	public GUIText LanguageSelectButton1Text;
	public GUIText LanguageSelectButton2Text;
	public GUIText LanguageSelectButton3Text;
	public GUIText LanguageSelectButton4Text;
	public GUIText LanguageSelectButton5Text;
	public GUIText LanguageSelectButton6Text;
	public GUIText LanguageSelectButton7Text;
	public GUIText LanguageSelectButton8Text;
	//End of Language Select Variables
	
	//Game Paused
	public Transform GamePausedGroup;
	public GUIText GamePausedText;
	//End of Game Paused
	
	//Icons
	public GUITexture GamePauseButton;
	public GUITexture HowToPlayButton;
	public GUITexture TestButton;
	
	public bool MenuButtonPressed;
	public float LastClickTime; //For ListView Clicks
	
	//Player Name for HighScores
	public string PlayerName;
	public string UserFBID;
	public string UserFBName;
	
	//Player Options
	public float ScoreSubmitAuto; // should be 1, or 0
	public float ShowFacts;
	public float ShowMessages;
	//End of Player Options
	
	//Last Score
	float HoldMinHeight;
	float HoldCurRow;
	float CurArrayTopRowNo;
	public float CurBottomYPos;
	/// <summary>
	/// Private, so the platform pool is never serialized and is empty until it is filled in code.
	/// </summary>
	private PlatformScript[] PlatformScriptArray;
	public Transform PlatformTransformClone;
	int MaxPlatforms;
	
	//Wings Variables
	public WingsScript[] WingsScriptArray;
	int MaxWings;
	public Transform WingsTransformClone;
	//End of Wings
	
	//Helicopter Variables
	public HelicopterScript[] HelicopterScriptArray;
	int MaxHelicopter;
	public Transform HelicopterTransformClone;
	//End of Helicopter
	
	//Haystack Variables
	public HaystackScript[] HaystackScriptArray;
	int MaxHaystacks;
	public Transform HaystackTransformClone;
	//End of Haystacks
	
	//Horse Costume Variables
	public HorseCostumeScript[] HorseCostumeScriptArray;
	int MaxHorseCostumes;
	public Transform HorseCostumeTransformClone;
	//End of Horse Costume
	
	//Spring Variables
	 SpringScript[] SpringScriptArray;
	int MaxSprings;
	public Transform SpringTransformClone;
	//End of Spring
	
	//Pogo Stick Variables
	 PogoStickScript[] PogoStickScriptArray;
	int MaxPogoSticks;
	public Transform PogoStickTransformClone;
	//End of Pogo Stick
	
	//Grinder Variables
	GrinderScript[] GrinderScriptArray;
	int MaxGrinders;
	public Transform GrinderTransformClone;
	//End of Grinders
	
	//Tornado Variables
	TornadoScript[] TornadoScriptArray;
	int MaxTornados;
	public Transform TornadoTransformClone;
	//End of Tornado
	
	//Electric Fence Variables
	ElectricFenceScript[] ElectricFenceScriptArray;
	int MaxElectricFences;
	public Transform ElectricFenceTransformClone;
	//End of Electric Fence
	
	//Butcher Variables
	ButcherScript[] ButcherScriptArray;
	int MaxButchers;
	public Transform ButcherTransformClone;
	//End of Butcher
	
		// T Rex Variables
	TRexScript[] TRexScriptArray;
	int MaxTRexs;
	public Transform TRexTransformClone;
	
	
	
	//End of T Rex
	
	//Grill Variables
	GrillScript[] GrillScriptArray;
	int MaxGrills;
	public Transform GrillTransformClone;
	//End of Grill
	
	//Meat Factory Variables
	MeatFactoryScript[] MeatFactoryScriptArray;
	int MaxMeatFactorys;
	public Transform MeatFactoryTransformClone;
	//End of Meat Factory
	
	//Main Position Trackers
	public float CurRowPos;
	public float HoldLastRow;
	//End of Main Position Trackers
	
	//Offset Variables For Platform
	float SpringPlatformOffset;
	float PogoStickPlatformOffset;
	float WingsPlatformOffset;
	float HelicopterPlatformOffset;
	float HaystackPlatformOffset;
	float HorseCostumePlatformOffset;
	float GrinderPlatformOffset;
	float GrillPlatformOffset;
	float ElectricFencePlatformOffset;
	float ButcherPlatformOffset;
	float TRexPlatformOffset;
	float TornadoPlatformOffset;
	float MeatFactoryPlatformOffset;
	//End of Offset Variables For Platform
	
	//GameObject Types
	public float GOPlatformNormal;
	public float GOPlatformBreakable;
	public float GOPlatformMoving;
	public float GOPlatformDisintegrates;
	
	public float GOSpring;
	public float GOGrill;
	public float GOGrinder;
	public float GOWings;
	public float GOHaystack;
	public float GOMeatFactory;
	public float GOHelicopter;
	public float GOElectricFence;
	public float GOTornado;
	public float GOHorseCostume;
	public float GOPlatformMovingDisintegrates;
	public float GOButcher;
	public float GOPogoStick;
	public float GOTRex;
	//End of GameObject Types
	
	//Platform Sizes
	//Platforms
	float firstPlatformPosX;
	
	//Game Object Arrays
	//Array to hold data for object
	Array [] MyGameObject;

	/// <summary>
	/// These floats are used as slot indices into one object record, so each must keep a distinct
	/// value for the record's fields to stay apart.
	/// </summary>
	float MyGOSubscripts;
	float MyGOType;
	float MyGOScriptNo;
	float MyGORow;
	float MyGOColumn;
	float MyGOObjPosX;
	float MyGOObjPosY;
	float MyGOObjPosZ;
	float MyGOArg1;
	float MyGOArg2;
	float MyGOArg3;
	float MyGOArg4;
	float MyGOArg5;
	/// <summary>
	/// The capacity in rows and in objects per array bounds CurObjSub. Private, so it starts at 0
	/// until it is set in code.
	/// </summary>
	int MaxObjectRowsPerArray;
	int MaxObjectsPerArray;
	int CurObjSub;
	
	float[] ObjAry;
	
	//Used to tell scripts that the arrays are now ready to use.
	float ObjectArrayLoadIndicator;
	
	float ObjectArrayCtr;
	
	//Variables created for movement back and forth
	float MPDir;
	float MPMinPos;
	float MPMaxPos;
	float MPStartDir;
	float MPSpeed;
	
	//Setup Column Position
	public float ColStep;
	
	//Setup Row Steps
	public float RowStep;
	public float ColStartPos;
	public float CurColPos;
	public float TotalRowsForGame;//LastRowForStarLevel
	public float TotalRowsShown;
	public float TotalRowsRemoved;
	
	public float LastRowForPlatform;
	
	public float LastRowUsedForGroup;
	
	//Stats for LastSave/BackupFile
	public float SBTotalDeathsByGrill;
	public float SBTotalDeathsByGrinder;
	public float SBTotalDeathsByRoadKill;
	public float SBTotalDeathsByTornado;
	public float SBTotalDeathsByElectricFence;
	public float SBTotalDeathsByButcher;
	public float SBTotalDeathsByTRex;
	public float SBTotalDeathsByMeatFactory;
	public float SBTotalGamesPlayed;
	public float SBTotalScoreForAllGames;
	public float SBTotalOverallBounces;
	public float SBTotalOverallHeight;
	public float SBTotalOverallSaves;
	public float SBHighestScore;
	public float SBMostSavesInOneGame;
	public float SBLowestScore;
	public float SBTotalMinutesPlayed;
	public float SBTotalCowPies;
	public float SBTotalMoos;
	public float SBLongestTimePlayed;
	public float SBShortestTimePlayed;
	public float SBTotalHelicopters;
	public float SBTotalWings;
	public float SBTotalSprings;
	public float SBTotalHaystacks;
	public float SBTotalHorseCostumes;
	public float SBTotalHeightOneGame;//TotalHeight;
	public float SBTotalBouncesOneGame;// TotalBounces;
	public float SBTotalPogoSticks;	
	
	
	//End of Stats
	
	//Game Time for Pen
	public float GameStartedTime;
	//End of Game Time variables
	
		
	public float lastRowRemoved;
	public float lastRowRemovedFromArray;
		
	//Used when the Array rolls round
	public float lastRowShownFromArray;
	//End of Used when the Array rolls round
		
		
	public float lastMovingPlatformRow;
	public float lastDisintegratingPlatformRow;
	public float lastMovingDisintegratingPlatformRow;
	public float lastWingsRow;
	public float lastHelicopterRow;
	public float lastSpringRow;
	public float lastHaystackRow;
	public float lastHorseCostumeRow;
	public float lastGrillRow;
	public float lastGrinderRow;
	public float lastTornadoRow;
	public float lastElectricFenceRow;
	public float lastButcherRow;
	
	// T Rex Level
	public float lastTRexRow;
	//
	
	public float lastMeatFactoryRow;
	public float lastPogoStickRow;
	public float NextPlatformNo;//Used to track the next platform No
	public bool notUpdatingSeen;
	//Varaibles to change the number for the level
	float LastRowOffset;
	float TopRowOffset;
	
	bool GameIsPaused;
	bool GamePlayIsSuspended;
	
	//Boss Level Variables
	float BossLevelHeight;
	public bool AmInBossLevel;
	float CompletedBossLevelHeight;
	public float BossLevelObjectCount;
	public float BossLevelObjectsToDestroy;
	public bool BossLevelStarted;
	float NumberOfShotsFired;
	float LastShotFireTime;
	float ShotDelay;
	//End of Boss Level variables
	
	//Cow Tail Animation Variables
	public float holdTailX;
	public float finishTailX;
	//End of Cow Tail Animation Variables
	
	
	//Enums (cause of death) 
	WaysToDie CauseOfDeath;
	
	//SpecialLevel 
	bool autoSubmitHighScores;
	
	//Unique Identifier
	public string iPhoneUniqueID;
	public LevelsScript levelsScriptObj;
	public bool generatePrebuiltLevel;
	
	//Variables needed for FillArraysForObjects
	float myDebugCtr;
	float myDebugCtr2;
	float[] levelTypesToDisplayArray;
	float[] levelTypes;
	float levelTypesForArray;
	int maxLevelTypes;
	float nextLevelSubscript;
	float nextLevelType;
	float nextLevelOffset;
	bool levelGeneratedForArray;
	string showStartLevels;
	float holdLevelNo;
	
	//End of Randomization Array Load Variables
	
	//Array to hold which platform No is being used
	Array [] PlatformArrays;
	//End Of Platform Reuse Tracking
	
	float[] DisplayedObjectsArray;
	float ObjectCtr;
	
	float CalibrationAmt;
	bool calibratingPlayer;
	
	//Background Color
	float bgColorStepR;
	float bgColorStepG;
	float bgColorStepB;
	float bgTotalSteps;
	/// <summary>
	/// Colors are blended step by step using the per-channel steps above over bgTotalSteps. If
	/// bgTotalSteps is 0, a step worked out by dividing by it is infinite or NaN.
	/// </summary>
	Color [] bgColorsArray;
	float bgColorCtr;
	float bgColorCtr2;
	float bgColorStepCtr;
	public Color bgColor1;
	public Color bgColor2;
	public Color bgColor3;
	
	float alphaStep;
	float alphaDir;
	//End of Background Color
	
	float LastBounceTime;
	float BounceDelay;
	public Vector3 curPos;
	
	//Variables needed for FillArraysForObjects
 	public float updateImageCtr;
 	public float curPosX;
 	public float dt;
	public bool changeVel;
	
	public float minHeight;
	public float curRow;
	public bool foundObjects;
 	public float curRowForArrays;
 	public float rowsToShowCtr;
 	public float arrayLen;
 	public bool objectRemoved;
	public float[] PlatformsNosUsed;
 	public float nextObjectNo;
	public bool foundObject;
	public float k;
	public Vector3 myVector; //Used to fill arrays with objects 
 	public bool foundIt;//Used to fill arrays with objects
 	public float rr;//Used to fill arrays with objects
 	public float cc;//Used to fill arrays with objects
 	public float curArrayEntry;//Used to fill arrays with objects
	public float column;
	//End of Variables needed for FillArraysForObjects
	
	Array [] hazardLevelsArray;
	Array [] platformLevelsArray;
	Array [] beginningLevelsArray;
	Array [] calibrationLevelsArray;
	Array [] meatFactoryLevelsArray;
	Array [] testLevelsArray;
	
	//Particle Effect Variables
	public Transform disintegrateEffect;
	public Transform smokePuffEffect;
	//End of Particle Effect Variables
	
	//Variables needed for Touch Phase
	public float noOfTouches;
	public TouchPhase currentPhase;
	public Ray ray ;
	public Vector3 moveTo;
	public float touchCtr;
	//End of Variables needed for Touch Phase
	
	public float nextHazardPositionY;
	
	public bool nextHazardPieDropped;
	int PlatformRandomRangeHigh;
	float LastFlyingRow;
	Vector2 LastFlyingObjectVector;
	bool DoNotCreatePlatform;
	bool FlashingSave;
	float BanjoCtr;
	bool isLoopingAudio;
	float PauseCtr;
	float tempVolume;
	public float holdVol;
	public float volStep;
	public bool FlashedHighScores;
	
	public string holdText;
	public string holdText2;
	//Cow Fact Variables
	public float[] cowFactsArray;
	public float[] cowMessagesArray;
	//Random Cow Message Counter Variable
	public float cowMessagesCtr;
	public float cowFactCtr;
	public float cowJokeCtr;
	//End of Cow Fact Variables
	//Cow fact & messaging routines variables
	public string tempChar;
	public string tempString;
	public string message1;
	public string message2;
	//Rare Colored Comet Animator + Messaging
	public Renderer curBackgroundStarsMaterial;
	public float curStarsAlphaStep;
	//End of Raae Colored Comet Animator + Messaging
	
	//Clouds
	public Renderer cloudMaterial1;
	public Renderer cloudMaterial2;
	public Renderer cloudMaterial3;
	public Renderer cloudMaterial4;
	public Renderer cloudMaterial5;
	public Renderer cloudMaterial6;	
	/// <summary>
	/// There are three hazard and three platform order lists, each paired with its own counter
	/// (hazLevCtr1..3, platLevCtr1..3) that reads its position.
	/// </summary>
	public float[] hazardLevelOrderArray1;
	public float[] hazardLevelOrderArray2;
	public float[] hazardLevelOrderArray3;
	public float[] platformLevelOrderArray1;
	public float[] platformLevelOrderArray2;
	public float[] platformLevelOrderArray3;
	public float hazLevCtr1;
	public float hazLevCtr2;
	public float hazLevCtr3;
	public float platLevCtr1;
	public float platLevCtr2;
	public float platLevCtr3;
	
	public Transform TheMoonJumper;
	public Transform TheMoonJumperImage;
	public Vector3 MoonJumperStartPos;
	public Vector3 moveStep;
	public bool jumpingOverMoon;
	public Vector3 targetVel;
	
	public Vector3 cowPos ;
	public bool gameOver;
	
	public bool createPlatform;
 	public bool curColumnUsed;
 	public bool objFound;
 	public bool objectFoundOnRowBelow;
 	public bool hasObjectOnPlatform;
 	public string randomLevel;
 	public string levelString;
 	public float level1StartRow ;
 	public float level2StartRow ;
 	public int levelTopNo ;
 	public int levelBottomNo ;
 	public float noLoopCtr;
 	public bool breakablePlatform;
 	public float rowSub;
 	public float colSub;
 	public float [] myFloatArray;
 	public bool addProtection;
 	public string nextLevel;
 	public float butVar;
 	public float buttonCheckCtr;
	public float buttonCheckMax;
	public string[] myTempArray2;
	public float totalRows;
	public float[] myTempArray;
	public float myTempSub;
	public string[] myTempArray3;
	public float wagType;
	public float cowTailCtr;
	public float cowTailDir;
	public float cowCtrDir;
	public float ranWagSpeed;
	public float wagStages;
	public float ranRangeVar;
	public float loopCtr;
	public float tempFloat;	
	public int colorChangeUpdCtr;
	public float ShowShootingMessage;
	public bool isShowingShootingMessage;
	public bool shotHasBeenFired;
	public Vector3 holdPlayerVel;
	//End of FillArraysForObjects Variables
	
	public float randomLevelNo;
	
	//HighScore Keys
	public bool IsGlobalHighScore;
	public string HighScoreID;
	public string HighscoresHS_SCORES;
	public string HighscoresHS_GAME_STATS;
	public string HighscoresHS_LOCAL;
	public string HighscoresHS_GLOBAL;
	public string HighscoresHS_LAST_24;
	public string HighscoresHS_LAST_WEEK;
	public string HighscoresHS_ALLTIME;
	public string HighscoresSCORE;
	public string HighscoresSAVES;
	public string HighscoresHEIGHT;
	public string HighscoresBOUNCES;
	public string HighscoresMENU;
	public string HighscoresMINUTES_PLAYED;
	public string HighscoresCOW_PIES;
	public string HighscoresTOTALS_FOR_ALL_GAMES;
	public string HighscoresGAMES_PLAYED;
	public Texture2D HighscoresMENUButton;
	//End of HighScore keys
	
	public bool showingAutoMessage;
	public float GameHasBeenRated;
	public bool GameRateRequest;
	public string LastViewDate;
	public float screenWidth;
	public float screenHeight;
	public float screenWidthMod;
	public float screenHeightMod;
	public float ScoreSubmitAutoMessageShown;
	
	public Transform AutoScoreSubGroup;
	public GUITexture AutoScoreSubOK;
	
	Vector2 gamePausedPos;
	Vector2 helpPos;
	
	public Font ArialBlack24;
	public Font ArialBlack36;
	public bool touchingScreen;
	//Touch variabes
	public bool touchedButton;
	public bool finishedTouch;
	Vector3 fingerTouchPos;
	
	/// <summary>
	/// The free-play limit compares timesPlayed against maxTimesPlayed. maxTimesPlayed is private
	/// and starts at 0 unless code assigns it.
	/// </summary>
	public bool isFreeVersion;
	public float timesPlayed;
	float maxTimesPlayed;
	public float timesLeft;
	bool buttonColorChanged;
	bool buttonPlayColorChanged;
	public GUIText MainMenuTimesLeftText;
	
	public Text VeganMeatsText;
	public GUIText TimesLeftText;
	public float camSizeModifier;
	
	/// <summary>
	/// The language code and font are held together so text can be redrawn in the chosen language
	/// with a font that has its glyphs.
	/// </summary>
	string CurrentLanguageCode;
	Font currentLocalizeFont;
	
	public int languageCodeSub;
	string holdForeignText;
	string iconFilename;
	
	int holdTotalScore;
	public bool isLoggedInToFB;
	
	/// <summary>
	/// While true, language handling is limited to one language. It must be left false in normal
	/// play.
	/// </summary>
	bool oneLanguageOnly = false; // only for debugging languages
	
	/// <summary>
	/// An int flag, not a bool: 0 means not purchased and 1 means purchased. Any other value
	/// matches neither.
	/// </summary>
	int GamePurchased; // 0 - no, 1 - purchased
	
	public PHPHandler PHPScript;
}

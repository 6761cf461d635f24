/*
 * Draws and drives a touch-scrolled high-score screen built on Unity's immediate-mode GUI.
 * InitHighScores must run first: it copies screen scale factors from GameControllerScript, picks a
 * font and builds two tables of cell positions in a shared localization texture atlas. OnGUI then
 * redraws every pass. It paints the backdrop, atlas-clipped captions, the top-level Local and
 * Global buttons, and a GUI.Window whose body is one of three window functions, chosen by
 * menuLevel and showingStats. Button handlers call the Setup methods, which reset tab styles and
 * scroll bounds and ask HighScoresScript for rows; ShowResults turns a semicolon-separated reply
 * into three text columns. Update turns touch drags into scrollVector, and the window functions
 * offset their content by that value.
 */
using System.Collections;
[System.Serializable]
public class HighScoresMenu : UnityEngine.MonoBehaviour
{
	private bool debugging;
	//tweakables
	public UnityEngine.GUISkin gSkin;

	//private/internal
	private string windowText;
	/// <summary>
	/// Background image that the local and global Setup methods assign to buttonStyle.
	/// </summary>
	public UnityEngine.Texture2D iconVector;
	/// <summary>
	/// Full-screen backdrop drawn first in OnGUI's normal branch, at a rect starting at (-96, -16)
	/// and spanning 512 by 512 scaled units.
	/// </summary>
	public UnityEngine.Texture2D startBG;
	public UnityEngine.Texture2D FBFavicon;

	/// <summary>
	/// Strength of the spring that pulls scrollVector back once it passes scrollMax or -scrollMin;
	/// Update multiplies it by the overshoot fraction and Time.deltaTime.
	/// </summary>
	public float marginSpringiness;

	//speeds
	public float touchSpeed;
	/// <summary>
	/// Rate at which a released drag decays: Update lerps deltaY toward zero with t equal to the
	/// seconds since the last drag times this value, so the coast ends after 1 / coastSpeed
	/// seconds.
	/// </summary>
	public float coastSpeed;
	/// <summary>
	/// How far scrollVector may go past either bound; the clamps use -(scrollMin + scrollMargin)
	/// and scrollMax + scrollMargin, and resistance reaches zero at the full margin.
	/// </summary>
	public float scrollMargin;
	/// <summary>
	/// Current vertical offset of the window content; the window functions pass it as the group's
	/// y, so negative values move rows up. Its resting range is -scrollMin to scrollMax.
	/// </summary>
	public float scrollVector = 0;
	/// <summary>
	/// Height of the content below the window that can be scrolled into view, since scrollVector
	/// may go down to its negative; the Setup methods and ShowResults copy it from scrollMinGlobal.
	/// </summary>
	private float scrollMin;
	/// <summary>
	/// Upper bound of scrollVector, and also the top limit for the scroll nub; the Setup methods
	/// copy it from scrollMaxGlobal.
	/// </summary>
	private float scrollMax;
	/// <summary>
	/// Per-frame factor from 0 to 1 that damps drags and coasting: 1 inside the bounds, falling
	/// linearly to 0 across the margin.
	/// </summary>
	private float resistance = 0;
	/// <summary>
	/// Spring push added after the coasting clamp, signed to pull scrollVector back toward the
	/// nearest bound.
	/// </summary>
	private float marginPressure = 0;
	/// <summary>
	/// Last per-frame scroll step, kept between frames so that a released drag keeps coasting.
	/// </summary>
	private float deltaY = 0;
	/// <summary>
	/// Time.time of the last Moved touch; the coasting lerp measures elapsed time from here.
	/// </summary>
	private float startTime;
	/// <summary>
	/// Gates all of Update's scrolling; the Setup methods set it and InitHighScores clears it.
	/// </summary>
	private bool hazSkrollin = false;
	/// <summary>
	/// True while a finger is down or scrollVector moved more than 0.01 this frame; OnGUI draws the
	/// scroll nub only then.
	/// </summary>
	private bool izSkrollin = false;
	//non-tweakables
	private float scrollMaxButtons = 0;
	public float scrollMinButtons;
	/// <summary>
	/// Horizontal inset of the window content on each side, scaled once by screenWidthMod in
	/// initWindowSettings.
	/// </summary>
	public float windowPad;
	/// <summary>
	/// Receives the rect that GUI.Window returns each pass.
	/// </summary>
	private UnityEngine.Rect createdWindow;
	/// <summary>
	/// Rect the window is drawn in; the local and global Setup methods copy GlobalWindowRect into
	/// it.
	/// </summary>
	private UnityEngine.Rect windowRect;
	private string windowStyle;
	/// <summary>
	/// Selects which window OnGUI draws, and which ShowResults replies may write the visible text
	/// columns.
	/// </summary>
	private StartMenuLevel menuLevel;
	/// <summary>
	/// Source of score data; the Setup methods ask it for local or global rows.
	/// </summary>
	public HighScores HighScoresScript;
	private HighScoresMenu thisScript;
	public UnityEngine.TextAsset GlobalTextAsset;
	private string GlobalText;
	/// <summary>
	/// Private and never assigned in this class, so it keeps its default of 0; copying it into
	/// scrollVector puts the view back at its top.
	/// </summary>
	private float scrollMaxGlobal;
	/// <summary>
	/// Height by which the content overflows the window, computed per view (stats, results, offline
	/// message) and then copied into scrollMin.
	/// </summary>
	public float scrollMinGlobal;
	/// <summary>
	/// Inspector rect for the score window; initWindowSettings shifts its y by
	/// yOffsetForNewBackground and then scales all four fields once.
	/// </summary>
	public UnityEngine.Rect GlobalWindowRect;
	public UnityEngine.GUIStyle buttonStyle = new UnityEngine.GUIStyle();
	public UnityEngine.Font myFont16;
	public UnityEngine.Font myFont24;
	/// <summary>
	/// The three text columns are drawn over one another: rank plus first field left-aligned,
	/// second field with LabelRight, third with LabelRightDates.
	/// </summary>
	public string windowTextStr;
	public string windowTextStr2;
	public string windowTextStr3;
	/// <summary>
	/// Placeholder shown centred in the global window while windowTextStr is empty, such as the
	/// retrieving text or the localized no-internet text.
	/// </summary>
	public string windowTextStrMessage;
	public string windowFriendStr;
	/// <summary>
	/// Style names looked up in GUI.skin for the top-level buttons; the Setup methods switch one to
	/// ButtonSelected to mark the active view.
	/// </summary>
	public string globalButton1Style = "Button";
	public string globalButton2Style = "Button";
	public string globalButton3Style = "Button";
	/// <summary>
	/// Style names for the tab buttons inside the window, switched between ButtonInsideSelected and
	/// ButtonInsideNormal by the Setup methods.
	/// </summary>
	public string insideButton1Style = "Button";
	public string insideButton2Style = "Button";
	public string insideButton3Style = "Button";
	public string insideButton4Style = "Button";
	public UnityEngine.AudioClip ButtonClickAudio;
	public float SoundFXVolume = 8;
	/// <summary>
	/// Scaled once by screenHeightMod in initWindowSettings.
	/// </summary>
	public float guiRowSize = 270;
	public UnityEngine.Texture FBDefaultPicture;
	/// <summary>
	/// Twenty slots that resetPictureArray fills with FBDefaultPicture and that ShowTexture
	/// replaces one by one.
	/// </summary>
	public UnityEngine.Texture[] myPicTexture;
	public float totRecs;
	public UnityEngine.Texture myFBPicture;
	public UnityEngine.Texture blackBackgroundPicture;
	/// <summary>
	/// Set true only when a global Setup method actually sends a request.
	/// </summary>
	public bool aConnectionFound;
	public string FBStatusText;
	/// <summary>
	/// False until OnGUI's first normal pass loads the local view; InitHighScores clears it so that
	/// reopening the screen loads again.
	/// </summary>
	public bool windowDataSetup = false;
	/// <summary>
	/// InitHighScores only ever sets this to true; the local and global Setup methods refresh it
	/// both ways from Application.internetReachability.
	/// </summary>
	public bool cannotConnectToTheInternet = false;
	/// <summary>
	/// While true, OnGUI draws only the black cover and no buttons; CloseWindow sets it.
	/// </summary>
	public bool fadingToMainMenu = false;
	/// <summary>
	/// Also replaces the whole GUI with the black cover; waitForFadeIn clears it after 0.8 s.
	/// </summary>
	public bool fadingInFromMainMenu = false;
	public GameController GameControllerScript;
	/// <summary>
	/// Makes OnGUI use CreateWindowLocalStats instead of CreateWindowLocal; SetupStatsWindow sets
	/// it, and it is cleared only when ShowResults handles mode Local.
	/// </summary>
	public bool showingStats = false;
	public string tempText;
	/// <summary>
	/// Scale factors copied from GameControllerScript in InitHighScores; nearly every GUI rect
	/// multiplies its unscaled coordinates by them.
	/// </summary>
	public float screenWidthMod;
	public float screenHeightMod;
	public UnityEngine.Font ARIALNBLarge;
	/// <summary>
	/// Line height used in the scroll-bound formulas; InitHighScores finally sets it to
	/// ARIALN.fontSize, replacing any value initWindowSettings set.
	/// </summary>
	private float fontHeightInPixels = 14;
	private int largeFontPixelHeight = 24;
	/// <summary>
	/// Guards initWindowSettings so that the in-place scaling of inspector rects happens once, even
	/// if InitHighScores runs again.
	/// </summary>
	private bool windowSettingsInitialized = false;
	/// <summary>
	/// Height of each striped LabelBackground row, computed in InitHighScores.
	/// </summary>
	public float labelBackgroundHeight;
	/// <summary>
	/// Unscaled downward shift added to both window rects and to the top-level buttons before
	/// scaling.
	/// </summary>
	private float yOffsetForNewBackground = 21;
	private bool guiStyleSetup = false;
	private int localizationImageSizeX = 0;
	private int localizationImageSizeY = 0;
	/// <summary>
	/// Multiplies the atlas cell sizes, making cells 512 by 64 in the first table and 128 by 64 in
	/// the second.
	/// </summary>
	private int locImageSizeMod = 2;
	private int startingXPixelPos = 0;
	private int startingYPixelPos = 0;
	/// <summary>
	/// Cell size as a fraction of the atlas; its reciprocals give the grid sizes looped over in
	/// InitHighScores.
	/// </summary>
	private UnityEngine.Vector2 textureScale = UnityEngine.Vector2.zero;
	private float totalFramesInTexture;
	private string textureFrameLocations;
	/// <summary>
	/// Pixel top-left of each cell in the first grid, at index i * yFrames + j.
	/// </summary>
	private UnityEngine.Vector2[] localizationTextureLocArray;
	private float xFrames = 0;
	private float yFrames = 0;
	/// <summary>
	/// Display scale for cells from the first table.
	/// </summary>
	private float imageMapWidthModifier;
	private float imageMapHeightModifier;
	/// <summary>
	/// Atlas texture that both drawTextureClipped methods draw, clipped down to one cell.
	/// </summary>
	public UnityEngine.Texture2D thelocalizationMap;
	private int localizationImageSizeX2 = 0;
	private int localizationImageSizeY2 = 0;
	private int startingXPixelPos2 = 0;
	private int startingYPixelPos2 = 0;
	private UnityEngine.Vector2 textureScale2 = UnityEngine.Vector2.zero;
	private float totalFramesInTexture2;
	private string textureFrameLocations2;
	/// <summary>
	/// Same kind of table for the second grid, which has narrower cells and 0.8 times the base
	/// display scale.
	/// </summary>
	private UnityEngine.Vector2[] localizationTextureLocArray2;
	private float xFrames2 = 0;
	private float yFrames2 = 0;
	private float imageMapWidthModifier2;
	private float imageMapHeightModifier2;
	public UnityEngine.Font ARIALNSmall;
	public UnityEngine.Font ARIALNMedium;
	public UnityEngine.Font ARIALNLarge;
	/// <summary>
	/// Font actually applied to the skin; InitHighScores picks the small, medium or large font by
	/// screen height.
	/// </summary>
	public UnityEngine.Font ARIALN;
	public UnityEngine.Texture2D menuButton;

	/// <summary>
	/// Must run before the first OnGUI pass. It prepares the fields that OnGUI and the
	/// drawTextureClipped methods read, and resets view state so the screen can be reopened.
	/// </summary>
	public virtual void InitHighScores()
	{
		// Only sets the flag to true here; the Setup methods later refresh it in both directions.
		if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable) {
			cannotConnectToTheInternet = true;
		}
		myFBPicture = FBDefaultPicture;
		// Creates a 20-element Texture array through the UnityScript Array type and ToBuiltin; the
		// next call fills every slot with the default picture.
		myPicTexture = (UnityEngine.Texture[])new UnityScript.Lang.Array(20).ToBuiltin(typeof(UnityEngine.Texture));
		resetPictureArray();
		menuLevel = StartMenuLevel.Local;
		thisScript = this;
		deltaY = 0;
		hazSkrollin = false;
		fadingToMainMenu = false;
		windowDataSetup = false;
		// These copies must come before initWindowSettings, which multiplies the inspector rects
		// by them.
		screenWidthMod = GameControllerScript.screenWidthMod;
		screenHeightMod = GameControllerScript.screenHeightMod;
		if (!windowSettingsInitialized) {
			initWindowSettings();
		}
		imageMapWidthModifier = 1;
		imageMapHeightModifier = 1;
		// On screens more than 399 pixels wide, both axes use half of screenWidthMod, so the
		// aspect stays the same: screenWidthMod 4 gives a factor of 2. Narrower screens draw cells
		// at pixel size.
		if (GameControllerScript.screenWidth > 399) {
			imageMapWidthModifier *= screenWidthMod / 2;
			imageMapHeightModifier *= screenWidthMod / 2;
		}
		localizationImageSizeX = 256 * locImageSizeMod;
		localizationImageSizeY = 32 * locImageSizeMod;
		// Both starting offsets evaluate to 0, so the grid begins at the atlas origin.
		startingXPixelPos = UnityScript.Lang.UnityBuiltins.parseInt(0 * screenHeightMod);
		startingYPixelPos = UnityScript.Lang.UnityBuiltins.parseInt(0 * screenWidthMod);
		int count = 0;
		int i = 0;
		int j = 0;
		int index = 0;
		// 0.03125 and 0.25 give xFrames 32 and yFrames 4, so count is 128 cells.
		textureScale = new UnityEngine.Vector2(0.03125F, 0.25F);
		xFrames = (1 / textureScale.x);
		yFrames = (1 / textureScale.y);
		count = UnityScript.Lang.UnityBuiltins.parseInt(xFrames * yFrames);
		index = 0;
		localizationTextureLocArray = (UnityEngine.Vector2[])new UnityScript.Lang.Array(count).ToBuiltin(typeof(UnityEngine.Vector2));
		// Outer loop i steps rows and inner loop j steps columns, so index i * 4 + j holds (j *
		// 512, i * 64). Example: index 33 is i 8, j 1, with top-left (512, 512).
		for (i = 0; (i < xFrames); i++) {
			for (j = 0; (j < yFrames); j++) {
				localizationTextureLocArray[index] = new UnityEngine.Vector2(j * localizationImageSizeX + startingXPixelPos, i * localizationImageSizeY + startingYPixelPos);
				index++;
			}
		}
		imageMapWidthModifier2 = 0.8F;
		imageMapHeightModifier2 = 0.8F;
		if (GameControllerScript.screenWidth > 399) {
			imageMapWidthModifier2 *= screenWidthMod / 2;
			imageMapHeightModifier2 *= screenWidthMod / 2;
		}
		localizationImageSizeX2 = 64 * locImageSizeMod;
		localizationImageSizeY2 = 32 * locImageSizeMod;
		startingXPixelPos2 = UnityScript.Lang.UnityBuiltins.parseInt(0 * screenHeightMod);
		startingYPixelPos2 = UnityScript.Lang.UnityBuiltins.parseInt(0 * screenWidthMod);
		// 0.03125 and 0.0625 give 32 by 16 = 512 cells of 128 by 64 pixels. Index i * 16 + j maps
		// to (j * 128, i * 64), so index 259 is i 16, j 3, with top-left (384, 1024).
		textureScale2 = new UnityEngine.Vector2(0.03125F, 0.0625F);
		xFrames2 = (1 / textureScale2.x);
		yFrames2 = (1 / textureScale2.y);
		count = UnityScript.Lang.UnityBuiltins.parseInt(xFrames2 * yFrames2);
		index = 0;
		localizationTextureLocArray2 = (UnityEngine.Vector2[])new UnityScript.Lang.Array(count).ToBuiltin(typeof(UnityEngine.Vector2));
		for (i = 0; (i < xFrames2); i++) {
			for (j = 0; (j < yFrames2); j++) {
				localizationTextureLocArray2[index] = new UnityEngine.Vector2(j * localizationImageSizeX2 + startingXPixelPos2, i * localizationImageSizeY2 + startingYPixelPos2);
				index++;
			}
		}
		// Font tiers: screens up to 480 pixels high use the small font, up to 1338 the medium one,
		// and taller screens the large one.
		if (GameControllerScript.screenHeight <= 480) {
			ARIALN = ARIALNSmall;
		}
		else if (GameControllerScript.screenHeight <= 1338) {
			ARIALN = ARIALNMedium;
		}
		else {
			ARIALN = ARIALNLarge;
		}
		// Example: fontSize 14 with screenHeightMod 1 gives (14 + 6) * 10 = 200 pixels per stripe.
		labelBackgroundHeight = ((ARIALN.fontSize + 6 * screenHeightMod) * 10);
		fontHeightInPixels = ARIALN.fontSize;
	}

	/// <summary>
	/// Scales inspector values in place from unscaled to screen units, so a second run would scale
	/// them again; the flag set below stops that.
	/// </summary>
	public virtual void initWindowSettings()
	{
		windowRect.x *= screenWidthMod;
		// The offset is added before scaling, so it is in unscaled units: y 40 with
		// screenHeightMod 2 becomes (40 + 21) * 2 = 122.
		windowRect.y += yOffsetForNewBackground;
		windowRect.y *= screenHeightMod;
		windowRect.width *= screenWidthMod;
		windowRect.height *= screenHeightMod;
		scrollMax *= screenHeightMod;
		scrollMin *= screenHeightMod;
		windowPad *= screenWidthMod;
		GlobalWindowRect.x *= screenWidthMod;
		GlobalWindowRect.y += yOffsetForNewBackground;
		GlobalWindowRect.y *= screenHeightMod;
		GlobalWindowRect.width *= screenWidthMod;
		GlobalWindowRect.height *= screenHeightMod;
		guiRowSize *= screenHeightMod;
		windowSettingsInitialized = true;
		// On screens taller than 480 this sets 24, but InitHighScores afterwards overwrites
		// fontHeightInPixels with the chosen font's size.
		if (GameControllerScript.screenHeight > 480) {
			fontHeightInPixels = largeFontPixelHeight;
		}
	}

	/// <summary>
	/// Draws one cell of the first table at (x0, y0). The group is exactly one scaled cell, and the
	/// whole atlas is drawn inside it, shifted by minus the cell's top-left, so GUI group clipping
	/// hides everything but that cell.
	/// </summary>
	public virtual void drawTextureClipped(float x0, float y0, int sub)
	{
		float x1 = localizationTextureLocArray[sub].x;
		float x2 = localizationTextureLocArray[sub].x + localizationImageSizeX;
		float y1 = localizationTextureLocArray[sub].y;
		float y2 = localizationTextureLocArray[sub].y + localizationImageSizeY;
		float width = x2 - x1;
		float height = y2 - y1;
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(x0, y0, localizationImageSizeX * imageMapWidthModifier, localizationImageSizeY * imageMapHeightModifier));
		// The atlas rect is the atlas size times the same modifiers, so ScaleToFit keeps its
		// proportions and the shift stays aligned with the cell.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-x1 * imageMapWidthModifier, -y1 * imageMapHeightModifier, thelocalizationMap.width * imageMapWidthModifier, thelocalizationMap.height * imageMapHeightModifier), thelocalizationMap, UnityEngine.ScaleMode.ScaleToFit, true);
		UnityEngine.GUI.EndGroup();
	}

	/// <summary>
	/// Same clipping technique, using the second table's smaller cells and its scale factors.
	/// </summary>
	public virtual void drawTextureClipped2(float x0, float y0, int sub)
	{
		float x1 = localizationTextureLocArray2[sub].x;
		float x2 = localizationTextureLocArray2[sub].x + localizationImageSizeX2;
		float y1 = localizationTextureLocArray2[sub].y;
		float y2 = localizationTextureLocArray2[sub].y + localizationImageSizeY2;
		float width = x2 - x1;
		float height = y2 - y1;
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(x0, y0, localizationImageSizeX2 * imageMapWidthModifier2, localizationImageSizeY2 * imageMapHeightModifier2));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-x1 * imageMapWidthModifier2, -y1 * imageMapHeightModifier2, thelocalizationMap.width * imageMapWidthModifier2, thelocalizationMap.height * imageMapHeightModifier2), thelocalizationMap, UnityEngine.ScaleMode.ScaleToFit, true);
		UnityEngine.GUI.EndGroup();
	}

	/// <summary>
	/// Runs for every GUI event, so the skin and fonts are applied again on each pass. The fade
	/// flags replace the whole screen with a black cover and skip all buttons.
	/// </summary>
	public virtual void OnGUI()
	{
		if (fadingToMainMenu) {
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-96 * screenWidthMod, -16 * screenHeightMod, 512 * screenWidthMod, 512 * screenHeightMod), blackBackgroundPicture);
		}
		else if (fadingInFromMainMenu) {
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-96 * screenWidthMod, -16 * screenHeightMod, 512 * screenWidthMod, 512 * screenHeightMod), blackBackgroundPicture);
		}
		else {
			UnityEngine.GUI.skin = gSkin;
			// Makes the skin's text-selection colour fully transparent.
			UnityEngine.Color tempColor = UnityEngine.GUI.skin.settings.selectionColor;
			float tempAlpha = 0;
			tempColor.a = tempAlpha;
			UnityEngine.GUI.skin.settings.selectionColor = tempColor;
			UnityEngine.GUI.skin.font = ARIALN;
			UnityEngine.GUI.skin.button.font = ARIALN;
			UnityEngine.GUI.skin.label.font = ARIALN;
			// FindStyle returns null for names the skin lacks, so each optional style is checked
			// before its font is set.
			if (UnityEngine.GUI.skin.FindStyle("ButtonSelected") != null) {
				UnityEngine.GUI.skin.FindStyle("ButtonSelected").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("LabelRight") != null) {
				UnityEngine.GUI.skin.FindStyle("LabelRight").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("LabelRightDates") != null) {
				UnityEngine.GUI.skin.FindStyle("LabelRightDates").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("ButtonInsideSelected") != null) {
				UnityEngine.GUI.skin.FindStyle("ButtonInsideSelected").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("ButtonInsideNormal") != null) {
				UnityEngine.GUI.skin.FindStyle("ButtonInsideNormal").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("LabelDarkText") != null) {
				UnityEngine.GUI.skin.FindStyle("LabelDarkText").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("ButtonLocalDown") != null) {
				UnityEngine.GUI.skin.FindStyle("ButtonLocalDown").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("ButtonLocalNormal") != null) {
				UnityEngine.GUI.skin.FindStyle("ButtonLocalNormal").font = ARIALN;
			}
			if (UnityEngine.GUI.skin.FindStyle("LabelCentered") != null) {
				UnityEngine.GUI.skin.FindStyle("LabelCentered").font = ARIALN;
			}
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-96 * screenWidthMod, -16 * screenHeightMod, 512 * screenWidthMod, 512 * screenHeightMod), startBG);
			// Caption from the first atlas table; each step of languageCodeSub moves 4 cells,
			// which is one row of that grid.
			drawTextureClipped(32 * screenWidthMod, 45 * screenHeightMod, 33 + GameControllerScript.languageCodeSub * 4);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(49 * screenWidthMod, (260 + yOffsetForNewBackground) * screenHeightMod, 111 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_LOCAL, globalButton1Style)) {
				playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
				SetupLocalWindow();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(160 * screenWidthMod, (260 + yOffsetForNewBackground) * screenHeightMod, 111 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_GLOBAL, globalButton3Style)) {
				playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
				SetupGlobalWindowAllTime();
			}
			// The close button has an empty caption; drawTextureClipped2 below paints its text
			// from the atlas over it, 16 cells (one row) further per language.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(115 * screenWidthMod, (300 + yOffsetForNewBackground) * screenHeightMod, 90 * screenWidthMod, 45 * screenHeightMod), "")) {
				playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
				StartCoroutine(CloseWindow());
			}
			drawTextureClipped2(134 * screenWidthMod, 327 * screenHeightMod, 259 + GameControllerScript.languageCodeSub * 16);
			// Window id 0 is shared by all three window functions, and only one of them is drawn
			// per pass.
			if (menuLevel == StartMenuLevel.Local) {
				if (showingStats) {
					createdWindow = UnityEngine.GUI.Window(0, windowRect, CreateWindowLocalStats, "");
				}
				else {
					createdWindow = UnityEngine.GUI.Window(0, windowRect, CreateWindowLocal, "");
				}
				if (izSkrollin) {
					// Maps scrollVector linearly onto the track: 0 puts the nub at the window top,
					// -scrollMin at the window bottom less the 25-pixel nub. Example: scrollMin
					// 200, track 200, scrollVector -50 gives windowRect.y + 50.
					UnityEngine.Vector2 nubPosition = new UnityEngine.Vector2((windowRect.x + windowRect.width) - 13 * screenWidthMod, windowRect.y - (scrollVector / (scrollMin / (windowRect.height - 25 * screenHeightMod))));
					// Keeps the nub inside the track, with scrollMax as the upper offset.
					if (nubPosition.y < (scrollMax + windowRect.y)) {
						nubPosition.y = (scrollMax + windowRect.y);
					}
					if (nubPosition.y > (windowRect.y + windowRect.height - 25 * screenHeightMod)) {
						nubPosition.y = (windowRect.y + windowRect.height - 25 * screenHeightMod);
					}
					// The nub is a plain 12 by 25 pixel button whose click result is ignored.
					UnityEngine.GUI.Button(new UnityEngine.Rect(nubPosition.x, nubPosition.y, 12, 25), "");
				}
			}
			else if (menuLevel == StartMenuLevel.Global) {
				createdWindow = UnityEngine.GUI.Window(0, windowRect, CreateWindowGlobal, "");
				if (izSkrollin) {
					UnityEngine.Vector2 nubPosition = new UnityEngine.Vector2((windowRect.x + windowRect.width) - 13, windowRect.y - (scrollVector / (scrollMin / (windowRect.height - 25 * screenHeightMod))));
					if (nubPosition.y < (scrollMax + windowRect.y)) {
						nubPosition.y = (scrollMax + windowRect.y);
					}
					if (nubPosition.y > (windowRect.y + windowRect.height - 25 * screenHeightMod)) {
						nubPosition.y = (windowRect.y + windowRect.height - 25 * screenHeightMod);
					}
					UnityEngine.GUI.Button(new UnityEngine.Rect(nubPosition.x, nubPosition.y, 12, 25), "");
				}
			}
			// Loads the local view once, after the first normal pass has been drawn.
			if (! windowDataSetup) {
				SetupLocalWindow();
				windowDataSetup = true;
			}
		}
	}

	/// <summary>
	/// Turning on the fade flag makes OnGUI draw only the black cover for the 0.2 s wait; then the
	/// controller's close coroutine takes over.
	/// </summary>
	public virtual IEnumerator CloseWindow()
	{
		fadingToMainMenu = true;
		yield return new UnityEngine.WaitForSeconds(0.2F);
		StartCoroutine(GameControllerScript.closeHighScores());
	}

	/// <summary>
	/// Switches to the local scores view and requests rows; ShowResults with mode Local later fills
	/// the columns. It does not clear showingStats, so the stats window stays drawn until that
	/// reply is handled.
	/// </summary>
	public virtual void SetupLocalWindow()
	{
		// Clearing the columns first blanks stale text from the previous view.
		windowTextStr = "";
		windowTextStr2 = "";
		windowTextStr3 = "";
		if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable) {
			cannotConnectToTheInternet = true;
		}
		else {
			cannotConnectToTheInternet = false;
		}
		menuLevel = StartMenuLevel.Local;
		HighScoresScript.RetrieveLocalHighScores("SaveBetsy", "Local", 3);
		hazSkrollin = true;
		// Resets the scroll bounds and puts scrollVector at scrollMax, the top of the content.
		scrollMax = scrollMaxGlobal;
		scrollVector = scrollMaxGlobal;
		scrollMin = scrollMinGlobal;
		windowRect = GlobalWindowRect;
		windowStyle = "Globaltext";
		buttonStyle.normal.background = iconVector;
		globalButton1Style = "ButtonSelected";
		globalButton2Style = "Button";
		globalButton3Style = "Button";
		insideButton1Style = "ButtonInsideSelected";
		insideButton2Style = "ButtonInsideNormal";
		insideButton3Style = "ButtonInsideNormal";
	}

	public virtual void SetupGlobalWindowAllTime()
	{
		if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable) {
			cannotConnectToTheInternet = true;
		}
		else {
			cannotConnectToTheInternet = false;
		}
		windowTextStr = "";
		windowTextStr2 = "";
		windowTextStr3 = "";
		windowTextStrMessage = "Retrieving Data...";
		menuLevel = StartMenuLevel.Global;
		windowStyle = "Globaltext";
		buttonStyle.normal.background = iconVector;
		globalButton1Style = "Button";
		globalButton2Style = "Button";
		globalButton3Style = "ButtonSelected";
		insideButton1Style = "ButtonInsideNormal";
		insideButton2Style = "ButtonInsideNormal";
		insideButton3Style = "ButtonInsideSelected";
		hazSkrollin = true;
		scrollMax = scrollMaxGlobal;
		scrollVector = scrollMaxGlobal;
		scrollMin = scrollMinGlobal;
		windowRect = GlobalWindowRect;
		aConnectionFound = false;
		if (cannotConnectToTheInternet) {
			windowTextStrMessage = Language.Get("NO_INTERNET");
			// Offline, the content is just the message, so the scroll range is two doubled lines;
			// this replaces the scrollMin copied above.
			scrollMinGlobal = 2 * fontHeightInPixels;
			scrollMin = scrollMinGlobal;
		}
		else {
			// aConnectionFound is set only on the branch that sends the request.
			aConnectionFound = true;
			HighScoresScript.RetrieveGlobalHighScoresAllTime("RollEmHoops", "GlobalAllTime", 3);
		}
	}

	/// <summary>
	/// Same flow as SetupGlobalWindowAllTime, but requests the last-24-hours list and selects the
	/// first inner tab.
	/// </summary>
	public virtual void SetupGlobalWindowLast24Hours()
	{
		if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable) {
			cannotConnectToTheInternet = true;
		}
		else {
			cannotConnectToTheInternet = false;
		}
		windowTextStr = "";
		windowTextStr2 = "";
		windowTextStr3 = "";
		windowTextStrMessage = "...";
		menuLevel = StartMenuLevel.Global;
		hazSkrollin = true;
		scrollMax = scrollMaxGlobal;
		scrollVector = scrollMaxGlobal;
		scrollMin = scrollMinGlobal;
		windowRect = GlobalWindowRect;
		windowStyle = "Globaltext";
		buttonStyle.normal.background = iconVector;
		globalButton1Style = "Button";
		globalButton2Style = "Button";
		globalButton3Style = "ButtonSelected";
		insideButton1Style = "ButtonInsideSelected";
		insideButton2Style = "ButtonInsideNormal";
		insideButton3Style = "ButtonInsideNormal";
		aConnectionFound = false;
		if (cannotConnectToTheInternet) {
			windowTextStrMessage = Language.Get("NO_INTERNET");
			scrollMinGlobal = 2 * fontHeightInPixels;
			scrollMin = scrollMinGlobal;
		}
		else {
			aConnectionFound = true;
			HighScoresScript.RetrieveGlobalHighScoresLast24Hours("RollEmHoops", "GlobalLast24", 3);
		}
	}

	/// <summary>
	/// Same flow again for the last-week list, selecting the second inner tab.
	/// </summary>
	public virtual void SetupGlobalWindowLastWeek()
	{
		if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable) {
			cannotConnectToTheInternet = true;
		}
		else {
			cannotConnectToTheInternet = false;
		}
		windowTextStr = "";
		windowTextStr2 = "";
		windowTextStr3 = "";
		windowTextStrMessage = "...";
		menuLevel = StartMenuLevel.Global;
		hazSkrollin = true;
		scrollMax = scrollMaxGlobal;
		scrollVector = scrollMaxGlobal;
		scrollMin = scrollMinGlobal;
		windowRect = GlobalWindowRect;
		windowStyle = "Globaltext";
		buttonStyle.normal.background = iconVector;
		globalButton1Style = "Button";
		globalButton2Style = "Button";
		globalButton3Style = "ButtonSelected";
		insideButton1Style = "ButtonInsideNormal";
		insideButton2Style = "ButtonInsideSelected";
		insideButton3Style = "ButtonInsideNormal";
		aConnectionFound = false;
		if (cannotConnectToTheInternet) {
			windowTextStrMessage = Language.Get("NO_INTERNET");
			scrollMinGlobal = 2 * fontHeightInPixels;
			scrollMin = scrollMinGlobal;
		}
		else {
			aConnectionFound = true;
			HighScoresScript.RetrieveGlobalHighScoresLastWeek("RollEmHoops", "GlobalLastWeek", 3);
		}
	}

	/// <summary>
	/// Builds the stats view from GameControllerScript totals as two parallel columns: labels in
	/// windowTextStr and values in windowTextStr2, matched line by line.
	/// </summary>
	public virtual void SetupStatsWindow()
	{
		string myText = "";
		string myText2 = "";
		var newLine = "\r\n";
		insideButton2Style = "ButtonInsideSelected";
		insideButton1Style = "ButtonInsideNormal";
		showingStats = true;
		myText += GameControllerScript.HighscoresTOTALS_FOR_ALL_GAMES;
		myText += "\r\n";
		myText += "    " + GameControllerScript.HighscoresGAMES_PLAYED;
		myText += "\r\n";
		myText += "    " + GameControllerScript.HighscoresSCORE;
		myText += "\r\n";
		myText += "    " + GameControllerScript.HighscoresSAVES;
		myText += "\r\n";
		myText += "    " + GameControllerScript.HighscoresHEIGHT;
		myText += "\r\n";
		myText += "    " + GameControllerScript.HighscoresBOUNCES;
		myText += "\r\n";
		myText += "    " + GameControllerScript.HighscoresMINUTES_PLAYED;
		myText += "\r\n";
		myText += "    " + GameControllerScript.HighscoresCOW_PIES;
		myText += "\r\n";
		myText += "    Moos";
		myText += "\r\n";
		myText += "Deaths By";
		myText += "\r\n";
		myText += "    Grill";
		myText += "\r\n";
		myText += "    Grinder";
		myText += "\r\n";
		myText += "    Road Kill";
		myText += "\r\n";
		myText += "    Tornado";
		myText += "\r\n";
		myText += "    Electric Fence";
		myText += "\r\n";
		myText += "    Meat Factory";
		myText += "\r\n";
		myText += "    TRex";
		myText += "\r\n";
		myText += "Game Objects Used";
		myText += "\r\n";
		myText += "    Springs";
		myText += "\r\n";
		myText += "    Wings";
		myText += "\r\n";
		myText += "    Helicopters";
		myText += "\r\n";
		myText += "    Haystacks";
		myText += "\r\n";
		myText += "    Horse Costumes";
		myText += "\r\n";
		myText += "\r\n";
		myText += "Local Game Records";
		myText += "\r\n";
		myText += "    Highest Score";
		myText += "\r\n";
		myText += "    Lowest Score";
		myText += "\r\n";
		myText += "    Saves";
		myText += "\r\n";
		myText += "    Height";
		myText += "\r\n";
		myText += "    Bounces";
		myText += "\r\n";
		myText += "    Longest Time (mm:ss)";
		myText += "\r\n";
		myText += "    Shortest Time (mm:ss)";
		myText += "\r\n";
		// The value column starts with a line break and adds extra breaks opposite each heading
		// row, so every value lines up with its label.
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalGamesPlayed;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalScoreForAllGames;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalOverallSaves;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalOverallHeight;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalOverallBounces;
		myText2 += "\r\n";
		// Minutes played are rounded up to a whole number.
		myText2 += UnityEngine.Mathf.CeilToInt(GameControllerScript.SBTotalMinutesPlayed);
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalCowPies;
		myText2 += "\r\n";
		myText2 += "\r\n";
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalDeathsByGrill;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalDeathsByGrinder;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalDeathsByRoadKill;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalDeathsByTornado;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalDeathsByElectricFence;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalDeathsByMeatFactory;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalDeathsByTRex;
		myText2 += "\r\n";
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalSprings;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalWings;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalHelicopters;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalHaystacks;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalHorseCostumes;
		myText2 += "\r\n";
		myText2 += "\r\n";
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBHighestScore;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBLowestScore;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBMostSavesInOneGame;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalHeightOneGame;
		myText2 += "\r\n";
		myText2 += GameControllerScript.SBTotalBouncesOneGame;
		myText2 += "\r\n";
		// Longest and shortest times are shown as mm:ss through FormatForTimeDisplay.
		tempText = FormatForTimeDisplay(GameControllerScript.SBLongestTimePlayed);
		myText2 += tempText;
		myText2 += "\r\n";
		tempText = FormatForTimeDisplay(GameControllerScript.SBShortestTimePlayed);
		myText2 += tempText;
		myText2 += "\r\n";
		windowText = myText;
		// Fixed scroll range, because this list always has the same length.
		scrollMinGlobal = 140 * screenHeightMod;
		scrollMin = scrollMinGlobal;
		windowTextStr = myText;
		windowTextStr2 = myText2;
		// The third column is only a line break, so it shows nothing.
		windowTextStr3 = newLine;
	}

	/// <summary>
	/// Turns a seconds value into mm:ss. Example: 125.4 rounds to 125, which gives 2 minutes and 5
	/// seconds, padded to 02:05. Zero returns 00:00 directly, and 100 or more minutes keep all
	/// their digits.
	/// </summary>
	public virtual string FormatForTimeDisplay(float timeStr)
	{
		string myString;
		if (timeStr == 0) {
			myString = "00:00";
		}
		else {
			var mySeconds = null as string;
			string myMinutes = null;
			var secondsRemainWhole = 0f;
			var minutesRemainWhole = 0f;
			var recTimeTruncated = (int)UnityEngine.Mathf.Round(timeStr);
			// recTimeTruncated is an int, so this division drops the remainder before the result
			// is stored as a float.
			minutesRemainWhole = recTimeTruncated / 60;
			secondsRemainWhole = recTimeTruncated - minutesRemainWhole * 60;
			myMinutes = minutesRemainWhole.ToString();
			if (minutesRemainWhole.ToString().Length == 0) {
				myMinutes = "00";
			}
			// Single digits get a leading zero.
			if (minutesRemainWhole.ToString().Length == 1) {
				myMinutes = "0" + minutesRemainWhole;
			}
			mySeconds = secondsRemainWhole.ToString();
			if (secondsRemainWhole.ToString().Length == 0) {
				mySeconds = "00";
			}
			if (secondsRemainWhole.ToString().Length == 1) {
				mySeconds = "0" + secondsRemainWhole;
			}
			myString = myMinutes + ":" + mySeconds;
		}
		return myString;
	}

	public virtual void ShowFriendCount(string count)
	{
		windowFriendStr = count + " Facebook friends";
	}

	/// <summary>
	/// recNo 9999999 is a marker for the player's own picture; any other value is an index into the
	/// 20-slot myPicTexture array.
	/// </summary>
	public virtual void ShowTexture(UnityEngine.Texture picture, float recNo)
	{
		if (recNo == 9999999) {
			myFBPicture = picture;
		}else {
			myPicTexture[(int)recNo] = picture;
		}
	}

	/// <summary>
	/// Parses a semicolon-separated reply with noOfFields fields per row into three column strings,
	/// then sets the scroll bounds for the mode. Text reaches the visible columns only if menuLevel
	/// still matches hsMode, so a late reply for a view the user has left does not overwrite the
	/// current one.
	/// </summary>
	public virtual void ShowResults(string resultsString, string hsMode, float noOfFields)
	{
		var x = 0f;
		string myText = "";
		string myText2 = "";
		var newLine = "\r\n";
		var rowNoCount = 0f;
		// The loops stop before the last element, which a trailing separator leaves empty:
		// "p1;500;3;p2;400;5;" splits into 7 parts and gives 2 rows.
		var myStringArray = resultsString.Split(new char[] { ";"[0] });
		var myRowNo = null as string;
		var parsedRecs = false;
		// Strings longer than five characters that start with Error are shown as they are; five
		// characters or fewer count as no records. Either way, parsing is skipped.
		if (resultsString.Length > 5) {
			if (resultsString.Substring(0, 5) == "Error") {
				myText = resultsString;
				parsedRecs = true;
			}
		}else {
			myText = "No records found.";
			parsedRecs = true;
		}
		if (! parsedRecs) {
			// Any mode beginning with Global, such as GlobalLast24, takes this branch.
			if (hsMode.Length > 5 && hsMode.Substring(0, 6) == "Global") {
				for (x = 0; x < myStringArray.Length - 1; x++) {
					// Row labels are padded: one-digit numbers get a dot and a space, longer ones
					// only a dot, so 9 gives "9. " and 10 gives "10.".
					myRowNo = (rowNoCount + 1).ToString();
					var numberLength = myRowNo.Length;
					if (numberLength == 1) {
						myRowNo = myRowNo + ". ";
					}
					if (numberLength > 1) {
						myRowNo = myRowNo + ".";
					}
					myText = (myText + myRowNo) + myStringArray[(int)x];
					myText = myText + "\r\n\r\n";
					// Each extra field advances x inside the loop body, so one iteration consumes
					// a whole row.
					if (noOfFields > 1) {
						x++;
						myText2 = myText2 + myStringArray[(int)x];
						myText2 = myText2 + "\r\n\r\n";
					}
					// newLine starts as a line break and rows are separated by blank lines, so
					// each third field falls on the line below its row's first field.
					if (noOfFields > 2) {
						x++;
						newLine = newLine + myStringArray[(int)x];
						// In the last-24-hours list, the third field gets the suffix " hours ago".
						if (hsMode == "GlobalLast24") {
							newLine = newLine + " hours ago";
						}
						newLine = newLine + "\r\n\r\n";
					}
					rowNoCount = rowNoCount + 1;
				}
				// Setting the mode to plain Global keeps the Local and Friends checks below from
				// matching.
				hsMode = "Global";
			}
			if (hsMode == "Local") {
				for (x = 0; x < myStringArray.Length - 1; x++) {
					myRowNo = (rowNoCount + 1).ToString();
					var numberLength = myRowNo.Length;
					if (numberLength == 1) {
						myRowNo = myRowNo + ". ";
					}
					if (numberLength > 1) {
						myRowNo = myRowNo + ".";
					}
					myText = (myText + myRowNo) + myStringArray[(int)x];
					myText = myText + "\r\n\r\n";
					if (noOfFields > 1) {
						x++;
						myText2 = myText2 + myStringArray[(int)x];
						myText2 = myText2 + "\r\n\r\n";
					}
					if (noOfFields > 2) {
						x++;
						newLine = newLine + myStringArray[(int)x];
						newLine = newLine + "\r\n\r\n";
					}
					rowNoCount = rowNoCount + 1;
				}
			}
			if (hsMode == "Friends") {
				for (x = 0; x < myStringArray.Length - 1; x++) {
					myRowNo = (rowNoCount + 1).ToString();
					var numberLength = myRowNo.Length;
					if (numberLength == 1) {
						myRowNo = myRowNo + ". ";
					}
					if (numberLength > 1) {
						myRowNo = myRowNo + ".";
					}
					myText = (myText + myRowNo) + myStringArray[(int)x];
					myText = myText + "\r\n\r\n";
					if (noOfFields > 1) {
						x++;
						myText2 = myText2 + myStringArray[(int)x];
						myText2 = myText2 + "\r\n\r\n";
					}
					if (noOfFields > 2) {
						x++;
						newLine = newLine + myStringArray[(int)x];
						newLine = newLine + "\r\n\r\n";
					}
					rowNoCount = rowNoCount + 1;
				}
			}
		}//END if not done with error
		windowText = myText;
		if (hsMode.Length > 5 && hsMode.Substring(0, 6) == "Global") {
			// Example: 10 rows with fontHeightInPixels 14 give (10 + 2.6) * 28 = 352.8.
			scrollMinGlobal = (rowNoCount + 2.6f) * (fontHeightInPixels * 2);
			scrollMin = scrollMinGlobal;
			if (menuLevel == StartMenuLevel.Global) {
				windowTextStr = myText;
				windowTextStr2 = myText2;
				windowTextStr3 = newLine;
			}
		}
		if (hsMode == "Local") {
			showingStats = false;
			// Local results use a fixed range of 210 scaled units and switch the window back from
			// stats.
			scrollMinGlobal = 210 * screenHeightMod;
			scrollMin = scrollMinGlobal;
			if (menuLevel == StartMenuLevel.Local) {
				windowTextStr = myText;
				windowTextStr2 = myText2;
				windowTextStr3 = newLine;
			}
		}
		if (hsMode == "Friends") {
			if (! parsedRecs) {
				// Friends rows add one font height each, minus 30, all scaled; an error or empty
				// reply uses a fixed 280.
				scrollMinGlobal = rowNoCount * fontHeightInPixels * screenHeightMod - 30 * screenHeightMod;
			}else {
				scrollMinGlobal = 280 * screenHeightMod;
			}
			scrollMin = scrollMinGlobal;
			if (menuLevel == StartMenuLevel.Friends) {
				windowTextStr = myText;
				windowTextStr2 = myText2;
				windowTextStr3 = newLine;
			}
		}
	}

	/// <summary>
	/// Requires myPicTexture to exist; InitHighScores creates it just before calling this.
	/// </summary>
	public virtual void resetPictureArray()
	{
		for (int i = 0; i < myPicTexture.Length; i++) {
			myPicTexture[i] = FBDefaultPicture;
		}
	}

	/// <summary>
	/// Window function for the global lists. All content sits in a group whose y is scrollVector
	/// and whose height is the window height plus scrollMin, so tabs, stripes and text scroll
	/// together.
	/// </summary>
	public virtual void CreateWindowGlobal(int windowID)
	{
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(windowPad, scrollVector, windowRect.width - windowPad * 2, windowRect.height + scrollMin));
		// Three 74-unit tabs side by side switch between the last-24-hours, last-week and all-time
		// lists.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0 * screenWidthMod, 0 * screenHeightMod, 74 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_LAST_24, insideButton1Style)) {
			playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
			SetupGlobalWindowLast24Hours();
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(74 * screenWidthMod, 0 * screenHeightMod, 74 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_LAST_WEEK, insideButton2Style)) {
			playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
			SetupGlobalWindowLastWeek();
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(148 * screenWidthMod, 0 * screenHeightMod, 74 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_ALLTIME, insideButton3Style)) {
			playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
			SetupGlobalWindowAllTime();
		}
		var topOfLabels = 0f;
		topOfLabels = 31 * screenHeightMod;
		UnityEngine.GUI.Label(new UnityEngine.Rect(0, topOfLabels, windowRect.width, labelBackgroundHeight), string.Empty, "LabelBackground");
		// Together with the stripe above, this draws 21 stripes, starting just below the tabs.
		for (int i = 1; i < 21; i++) {
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, topOfLabels + labelBackgroundHeight * i, windowRect.width, labelBackgroundHeight), string.Empty, "LabelBackground");
		}
		// The placeholder message shows only while the left column is empty.
		if (windowTextStr == string.Empty) {
			UnityEngine.GUI.Label(new UnityEngine.Rect(-14 * screenWidthMod, 29 * screenHeightMod, windowRect.width, windowRect.height), windowTextStrMessage, "LabelCentered");
		}
		// The three columns start at nearly the same rect and rely on their styles' alignment to
		// separate them; the label heights include scrollMin so that long lists are not cut off.
		UnityEngine.GUI.Label(new UnityEngine.Rect(4 * screenWidthMod, 31 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr);
		UnityEngine.GUI.Label(new UnityEngine.Rect(-26 * screenWidthMod, 31 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr2, "LabelRight");
		UnityEngine.GUI.Label(new UnityEngine.Rect(-26 * screenWidthMod, 31 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr3, "LabelRightDates");
		UnityEngine.GUI.EndGroup();
	}

	/// <summary>
	/// Window function for local scores: the same scrolling group as the global one, with two tabs
	/// for scores and stats and only two stripes.
	/// </summary>
	public virtual void CreateWindowLocal(int windowID)
	{
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(windowPad, scrollVector, windowRect.width - windowPad * 2, windowRect.height + scrollMin));
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0 * screenWidthMod, 3 * screenHeightMod, 111 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_SCORES, insideButton1Style)) {
			playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
			SetupLocalWindow();
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(111 * screenWidthMod, 3 * screenHeightMod, 111 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_GAME_STATS, insideButton2Style)) {
			playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
			SetupStatsWindow();
		}
		var topOfLabels = 0f;
		topOfLabels = 34 * screenHeightMod;
		UnityEngine.GUI.Label(new UnityEngine.Rect(0, topOfLabels, windowRect.width, labelBackgroundHeight), string.Empty, "LabelBackground");
		for (int i = 1; i < 2; i++) {
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, topOfLabels + labelBackgroundHeight * i, windowRect.width, labelBackgroundHeight), string.Empty, "LabelBackground");
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect(4 * screenWidthMod, 35 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr);
		UnityEngine.GUI.Label(new UnityEngine.Rect(-26 * screenWidthMod, 35 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr2, "LabelRight");
		UnityEngine.GUI.Label(new UnityEngine.Rect(-26 * screenWidthMod, 35 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr3, "LabelRightDates");
		UnityEngine.GUI.EndGroup();
	}

	/// <summary>
	/// Same layout as CreateWindowLocal with the stripes one unit lower; OnGUI picks it while
	/// showingStats is true.
	/// </summary>
	public virtual void CreateWindowLocalStats(int windowID)
	{
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(windowPad, scrollVector, windowRect.width - windowPad * 2, windowRect.height + scrollMin));
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0 * screenWidthMod, 3 * screenHeightMod, 111 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_SCORES, insideButton1Style)) {
			playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
			SetupLocalWindow();
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(111 * screenWidthMod, 3 * screenHeightMod, 111 * screenWidthMod, 30 * screenHeightMod), GameControllerScript.HighscoresHS_GAME_STATS, insideButton2Style)) {
			playAudioClip(ButtonClickAudio, UnityEngine.Vector3.zero, SoundFXVolume, false);
			SetupStatsWindow();
		}
		var topOfLabels = 0f;
		topOfLabels = 35 * screenHeightMod;
		UnityEngine.GUI.Label(new UnityEngine.Rect(0, topOfLabels, windowRect.width, labelBackgroundHeight), string.Empty, "LabelBackground");
		for (int i = 1; i < 2; i++) {
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, topOfLabels + labelBackgroundHeight * i, windowRect.width, labelBackgroundHeight), string.Empty, "LabelBackground");
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect(4 * screenWidthMod, 35 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr);
		UnityEngine.GUI.Label(new UnityEngine.Rect(-26 * screenWidthMod, 35 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr2, "LabelRight");
		UnityEngine.GUI.Label(new UnityEngine.Rect(-26 * screenWidthMod, 35 * screenHeightMod, windowRect.width, windowRect.height + scrollMin + 30 * screenHeightMod), windowTextStr3, "LabelRightDates");
		UnityEngine.GUI.EndGroup();
	}

	/// <summary>
	/// Kinetic scrolling for the window content, active only after a Setup method sets hazSkrollin.
	/// </summary>
	public virtual void Update()
	{
		if (hazSkrollin) {
			var oldScrollVector = scrollVector;
			resistance = 1;
			marginPressure = 0;
			// Past the top bound, resistance falls linearly from 1 to 0 as overshoot grows to
			// scrollMargin, since Mathf.Lerp clamps t, and the spring pushes down. Example:
			// scrollMax 0, margin 40, scrollVector 10 give resistance 0.75 and pressure -0.25 *
			// marginSpringiness * deltaTime.
			if (scrollVector >= scrollMax) {
				resistance = UnityEngine.Mathf.Lerp(1, 0, UnityEngine.Mathf.Abs((UnityEngine.Mathf.Abs(scrollVector) - scrollMax) / scrollMargin));
				marginPressure = -((1 - resistance) * marginSpringiness * UnityEngine.Time.deltaTime);
			}
			// Past the bottom bound the same curve applies, with an upward push.
			if (scrollVector <= - scrollMin) {
				resistance = UnityEngine.Mathf.Lerp(1, 0, UnityEngine.Mathf.Abs((UnityEngine.Mathf.Abs(scrollVector) - scrollMin) / scrollMargin));
				marginPressure = (1 - resistance) * marginSpringiness * UnityEngine.Time.deltaTime;
			}
			if (UnityEngine.Input.touchCount > 0) {
				var myTouchEvent = UnityEngine.Input.GetTouch(0);
				// Only Moved touches change the offset; a finger held still leaves deltaY and
				// scrollVector unchanged.
				if (myTouchEvent.phase == UnityEngine.TouchPhase.Moved) {
					deltaY = myTouchEvent.deltaPosition.y * touchSpeed * resistance;
					scrollVector = UnityEngine.Mathf.Clamp(scrollVector + deltaY, - (scrollMin + scrollMargin), (scrollMax + scrollMargin));
					startTime = UnityEngine.Time.time;
				}
			}
			if (UnityEngine.Input.touchCount < 1) {
				// With no finger down, deltaY is lerped toward zero by a t that grows with time
				// since the last drag, so the coast slows and stops once t reaches 1. The spring
				// is added after the clamp, so it can pull back even at the clamp limit.
				deltaY = UnityEngine.Mathf.Lerp(deltaY, 0, (UnityEngine.Time.time - startTime) * coastSpeed) * resistance;
				scrollVector = UnityEngine.Mathf.Clamp(scrollVector + deltaY, - (scrollMin + scrollMargin), (scrollMax + scrollMargin)) + marginPressure;
			}
			// A frame counts as scrolling when a finger is down or the offset changed by more than
			// 0.01.
			if (UnityEngine.Input.touchCount > 0 || UnityEngine.Mathf.Abs(oldScrollVector - scrollVector) > 0.01f) {
				izSkrollin = true;
			}else {
				izSkrollin = false;
			}
		}
	}

	/// <summary>
	/// Plays a clip on a new temporary GameObject at the given position and returns its
	/// AudioSource. Non-looping sources are destroyed one second after the clip ends; looping ones
	/// stay until the caller destroys them.
	/// </summary>
	public virtual UnityEngine.AudioSource playAudioClip(UnityEngine.AudioClip clip, UnityEngine.Vector3 position, float volume, bool loop)
	{
		var go = new UnityEngine.GameObject("One Shot Audio");
		go.transform.position = position;
		var source = go.AddComponent<UnityEngine.AudioSource>();
		source.clip = clip;
		source.loop = loop;
		source.volume = volume;
		source.Play();
		if (! loop) {
			UnityEngine.Object.Destroy(go, clip.length + 1);
		}
		return source;
	}

	/// <summary>
	/// Keeps the black cover up for 0.8 s, then lets OnGUI draw the menu.
	/// </summary>
	public virtual IEnumerator waitForFadeIn()
	{
		yield return new UnityEngine.WaitForSeconds(0.8F);
		fadingInFromMainMenu = false;
	}
}

// The main level "SaveBetsy", made in code from the game's own classes as the editor would hold it:
// the GC object with its helpers, the player, the cameras and backgrounds, the menu art, every
// screen's buttons and texts under that screen's group, and the templates the game clones.
// Art is blank; whatever art field the scene leaves unset gets a blank placeholder (Placeholders).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All state here is static and is only meaningful during Build, which resets slots and
/// localizationMap before anything reads them. Calling Build again creates a second full set of
/// objects rather than reusing the first.
/// </summary>
public static class MainScene
{
    public const string Name = "SaveBetsy";

    // Button rects on the 320x480 layout: each screen's group has its own grid above the bottom
    // strip, which holds what shows over every screen (the offers, help and pause).
    const float ColumnWidth = 140, RowHeight = 32, TopRow = 440, RowStep = 36;

    /// <summary>The score server the game talks to: SCORE_SERVER_URL, this machine's stand-in by default.</summary>
    public static string ServerUrl { get { return Environment.GetEnvironmentVariable("SCORE_SERVER_URL") ?? "http://127.0.0.1:8765/highscores.php"; } }
    /// <summary>The password the game hashes for the server: SCORE_SERVER_PASSWORD.</summary>
    public static string ServerPassword { get { return Environment.GetEnvironmentVariable("SCORE_SERVER_PASSWORD") ?? "local-test-password"; } }

    /// <summary>
    /// Counts the grid places used in each group. A picture without a group must be given a rect,
    /// because NextSlot would use the null group as a dictionary key, and Dictionary throws on a
    /// null key.
    /// </summary>
    static readonly Dictionary<Transform, int> slots = new Dictionary<Transform, int>();
    /// <summary>
    /// One blank 512x512 texture is shared by every picture's TextureMapScript and is replaced on
    /// each Build.
    /// </summary>
    static Texture2D localizationMap;

    /// <summary>
    /// SetParent with worldPositionStays false keeps the new object's zero local position, so the
    /// object sits exactly on its group's offset.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// Groups are roots, and their x is where the screen's legacy GUI items sit in viewport units.
    /// At 0 the screen is in view; larger values keep it off to the right until the game moves the
    /// group.
    /// </summary>
    static Transform Group(string name, float x)
    {
        Transform group = Obj(name).transform;
        group.position = new Vector3(x, 0, 0);
        return group;
    }

    /// <summary>A GUITexture in the next free place of its group's grid (or at the rect given).</summary>
    static GUITexture Picture(string name, Transform group, int mapColumns = 4, Rect? rect = null)
    {
        GameObject go = Obj(name, group);
        // With a zero scale, a legacy GUITexture draws at exactly its pixelInset size in pixels
        // instead of stretching with the screen.
        go.transform.localScale = Vector3.zero;
        GUITexture texture = go.AddComponent<GUITexture>();
        // A slot is used up only when no rect is given, so pictures placed by hand do not shift
        // the grid.
        texture.pixelInset = rect ?? NextSlot(group);
        TextureMapScript map = go.AddComponent<TextureMapScript>();
        map.textureMap = localizationMap;
        map.mapColumns = mapColumns;
        return texture;
    }

    /// <summary>
    /// Lays out two columns 150 apart and rows 36 apart going down: n = 0 gives (20, 440), 1 gives
    /// (170, 440), 2 gives (20, 404) and 12 gives (20, 224). A group not yet in the dictionary
    /// starts at n = 0, because TryGetValue leaves n at its default.
    /// </summary>
    static Rect NextSlot(Transform group)
    {
        int n;
        slots.TryGetValue(group, out n);
        slots[group] = n + 1;
        return new Rect(20 + (n % 2) * (ColumnWidth + 10), TopRow - (n / 2) * RowStep, ColumnWidth, RowHeight);
    }

    /// <summary>
    /// Texts are placed by pixelOffset from their group's position and are always size 14; unlike
    /// pictures, they take no grid slot.
    /// </summary>
    static GUIText Text(string name, Transform group, float x, float y)
    {
        GameObject go = Obj(name, group);
        GUIText text = go.AddComponent<GUIText>();
        text.pixelOffset = new Vector2(x, y);
        text.fontSize = 14;
        return text;
    }

    /// <summary>
    /// Uses the component that Placeholders.Art already put on the object when there is one, so a
    /// second of the same type is not added.
    /// </summary>
    static T Art<T>(string name, Transform parent) where T : Component
    {
        GameObject go = Placeholders.Art(name, parent);
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>
    /// Order matters. The GC object and its helpers come first because the screens, templates and
    /// camera fields are assigned onto them. Placeholders.Fill runs last so it sees every art field
    /// left unset by everything built before it.
    /// </summary>
    public static void Build()
    {
        slots.Clear();
        localizationMap = new Texture2D(512, 512) { name = "LocalizationMap" };

        // ---- GC and its helpers
        GameObject gcObject = Obj("GC");
        // Kept as a Transform named GC because the player, boss and template scripts take the
        // controller's transform in a field of that name.
        Transform GC = gcObject.transform;
        GameController gc = gcObject.AddComponent<GameController>();
        // All helper components share the one GC object, and each one's references to the others
        // are wired by hand below.
        HighScores highScores = gcObject.AddComponent<HighScores>();
        PHPHandler php = gcObject.AddComponent<PHPHandler>();
        LevelsScript levels = gcObject.AddComponent<LevelsScript>();
        UnityAds ads = gcObject.AddComponent<UnityAds>();
        CompleteProject.Purchaser purchaser = gcObject.AddComponent<CompleteProject.Purchaser>();

        // The free build: play limit and offers on. Touches are read every frame, so that a tap's
        // first frame, which fires a cow pie, is never missed.
        gc.isFreeVersion = true;
        // With buttonCheckMax 1, the controller's button counter in checkOptionsScreen reaches the
        // limit on every call: it goes from 0 to 1, the buttons are tested, and it resets to 0.
        gc.buttonCheckMax = 1;
        gc.bgColor1 = new Color(0.35f, 0.6f, 0.9f);
        gc.bgColor2 = new Color(0.1f, 0.2f, 0.5f);
        gc.bgColor3 = new Color(0.02f, 0.02f, 0.15f);
        // The address and password are read once here, from SCORE_SERVER_URL and
        // SCORE_SERVER_PASSWORD when those are set.
        php.PHPHandlerURL = ServerUrl;
        php.dbPassword = ServerPassword;

        // The high-score screen draws with OnGUI whenever it is active, so it has its own object
        // that the game switches on and off; so has the message box, which the game hides after
        // each message.
        GameObject highScoresDisplay = Obj("HighScoresDisplay");
        HighScoresMenu highScoresMenu = highScoresDisplay.AddComponent<HighScoresMenu>();
        // The score window on the 320x480 layout, and how its list scrolls under a finger.
        highScoresMenu.GlobalWindowRect = new Rect(24, 95, 272, 190);
        highScoresMenu.windowPad = 6;
        highScoresMenu.scrollMinGlobal = 300;
        highScoresMenu.scrollMargin = 40;
        highScoresMenu.marginSpringiness = 200;
        highScoresMenu.touchSpeed = 1;
        highScoresMenu.coastSpeed = 2;
        // The menu is configured first and deactivated afterwards, so it draws nothing until the
        // game switches it on.
        highScoresDisplay.SetActive(false);
        GameObject messagingObject = Obj("Messaging");
        Messaging messaging = messagingObject.AddComponent<Messaging>();
        // The three message texts sit at y 330, 310 and 280, inside the background rect, which
        // spans y 180 to 360.
        messaging.Title1Text = Text("MessageTitle1", messagingObject.transform, 40, 330);
        messaging.Title2Text = Text("MessageTitle2", messagingObject.transform, 40, 310);
        messaging.MessageText = Text("MessageText", messagingObject.transform, 40, 280);
        // Not stored in any field; the ShowMessage calls in GameController pass this same name,
        // "MessageBackground", as a string.
        Picture("MessageBackground", messagingObject.transform, 4, new Rect(20, 180, 280, 180));
        // Hides every GUIText and GUITexture under Messaging, the background included, so the box
        // starts closed; the Messaging behaviour itself is neither type and stays enabled.
        foreach (Component c in messagingObject.transform.GetComponentsInChildren(typeof(Behaviour))) if (c is GUIText || c is GUITexture) ((Behaviour)c).enabled = false;

        // No editor links exist, so every cross-reference between the controller, the high-score
        // scripts and the PHP handler is set here; any one left out stays null.
        gc.HighScoresScript = highScores;
        gc.HighScoresMenuScript = highScoresMenu;
        gc.HighScoresDisplay = highScoresDisplay.transform;
        gc.PHPScript = php;
        gc.levelsScriptObj = levels;
        gc.myMessaging = messaging;
        gc.myAdScript = ads;
        gc.myPurchaserScript = purchaser;
        highScores.PHPScript = php;
        highScores.ReturnScript = highScoresMenu;
        highScores.GameControllerScript = gc;
        highScoresMenu.HighScoresScript = highScores;
        highScoresMenu.GameControllerScript = gc;
        php.HighScoresMenuScript = highScoresMenu;
        php.GameControllerScript = gc;

        // ---- the player
        GameObject player = Obj("Player");
        player.transform.position = new Vector3(50, 0, 0);
        PlayerScript playerScript = player.AddComponent<PlayerScript>();
        Rigidbody playerBody = player.AddComponent<Rigidbody>();
        // Kinematic, so physics never moves the player. The body still lets the player's collider
        // raise trigger events with the templates' trigger colliders, which carry no rigidbody.
        playerBody.isKinematic = true;
        player.AddComponent<BoxCollider>().size = new Vector3(0.8f, 1f, 1);
        playerScript.thePlayer = player.transform;
        playerScript.GC = GC;
        playerScript.GameControllerScript = gc;
        // The dropped item is a child of the player with its own kinematic body, so it moves with
        // the player and, like the player, is not pushed by physics.
        Transform droppedItem = Art<Renderer>("droppedItem", player.transform).transform;
        droppedItem.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        playerScript.droppedItem = droppedItem;
        gc.ThePlayer = player.transform;
        gc.ThePlayerScript = playerScript;
        gc.ThePlayerRigidbody = playerBody;

        // ---- cameras and backgrounds
        GameObject mainCamera = Obj("MainCamera");
        // The camera sits at z = -10 facing the play plane at z = 0; orthographicSize 6 means a
        // half-height of 6 world units when the camera renders orthographically.
        mainCamera.transform.position = new Vector3(0, 0, -10);
        Camera camera = mainCamera.AddComponent<Camera>();
        camera.orthographicSize = 6;
        MoveCamera moveCamera = mainCamera.AddComponent<MoveCamera>();
        moveCamera.myTransform = mainCamera.transform;
        SmoothFollow follow = mainCamera.AddComponent<SmoothFollow>();
        follow.thePlayer = player.transform;
        follow.thePlayerScript = playerScript;
        follow.cameraTransform = mainCamera.transform;
        // The second camera keeps Unity's defaults and is only handed to the controller.
        Camera camera2 = Obj("MainCamera2").AddComponent<Camera>();
        gc.MainCamera = camera;
        gc.MainCamera2 = camera2;
        gc.MainCameraScript = follow;
        gc.MainCameraTransform = mainCamera.transform;
        playerScript.mainCameraScript = follow;

        Renderer[] clouds = new Renderer[6];
        string[] layers = { "curBackground1Left", "curBackground2Left", "curBackground3Left", "curBackground1Right", "curBackground2Right", "curBackground3Right" };
        for (int i = 0; i < layers.Length; i++)
        {
            GameObject layer = Obj(layers[i]);
            // Left layers sit at x = -4 and right layers at x = 4, each side stacked at y 2, 6 and
            // 10 (i % 3 is 0, 1, 2), at z = 20 behind the play plane.
            layer.transform.position = new Vector3(i < 3 ? -4 : 4, 2 + 4 * (i % 3), 20);
            clouds[i] = layer.AddComponent<Renderer>();
            layer.AddComponent<ScrollingBackground>().myTransform = layer.transform;
            // Each layer name must equal a public field of SmoothFollow: GetField returns null for
            // any other name, and calling SetValue on that null throws.
            typeof(SmoothFollow).GetField(layers[i]).SetValue(follow, layer.transform);
        }
        // The renderer order follows the names: cloudMaterial1 to 3 are left layers 1 to 3, and
        // cloudMaterial4 to 6 are the right ones.
        gc.cloudMaterial1 = clouds[0]; gc.cloudMaterial2 = clouds[1]; gc.cloudMaterial3 = clouds[2];
        gc.cloudMaterial4 = clouds[3]; gc.cloudMaterial5 = clouds[4]; gc.cloudMaterial6 = clouds[5];
        GameObject bottom = Obj("curBackgroundBottom");
        follow.curBackgroundBottom = bottom.transform;
        follow.curBackgroundBottomRenderer = bottom.AddComponent<Renderer>();
        GameObject stars = Obj("curBackgroundStars");
        follow.curBackgroundStars = stars.transform;
        gc.curBackgroundStarsMaterial = stars.AddComponent<Renderer>();

        // ---- the dark overlay used for every fade
        GameObject darkTransform = Obj("DarkBackgroundTransform");
        darkTransform.AddComponent<Renderer>();
        darkTransform.AddComponent<FadeMaterial>();
        gc.DarkBackgroundTransform = darkTransform.transform;
        // A groupless picture needs its rect (see slots); the rect 0, 0, 320, 480 covers the full
        // layout.
        GUITexture darkTexture = Picture("DarkBackgroundTexture", null, 4, new Rect(0, 0, 320, 480));
        darkTexture.gameObject.AddComponent<FadeIt>();
        gc.DarkBackgroundTexture = darkTexture;

        // ---- the main menu's art
        GameObject menuArt = Obj("MainMenuArt");
        MainMenuScript menuScript = menuArt.AddComponent<MainMenuScript>();
        menuScript.GrillImage = Art<Renderer>("GrillImage", menuArt.transform).transform;
        menuScript.GrillSmoking = Art<Renderer>("GrillSmoking", menuArt.transform).transform;
        menuScript.GrillFlames = Art<Renderer>("GrillFlames", menuArt.transform).transform;
        menuScript.CowImage = Art<Renderer>("CowImage", menuArt.transform).transform;
        menuScript.CowEyes = Art<Renderer>("CowEyes", menuArt.transform).transform;
        menuScript.CowTail = Art<Renderer>("CowTail", menuArt.transform).transform;
        gc.MainMenuScriptObj = menuScript;
        gc.MainMenuCowEyes = menuScript.CowEyes;
        gc.MainMenuCowTail = menuScript.CowTail;
        gc.MainMenuFlames = menuScript.GrillFlames;
        gc.MainMenuSmoke = menuScript.GrillSmoking;
        GameObject moonJumper = Obj("TheMoonJumper");
        moonJumper.transform.position = new Vector3(4.1f, 6.2f, 10f);
        moonJumper.AddComponent<Rigidbody>().isKinematic = true;
        gc.TheMoonJumper = moonJumper.transform;
        gc.TheMoonJumperImage = Art<Renderer>("TheMoonJumperImage", moonJumper.transform).transform;
        gc.SpawnSphere = Obj("SpawnSphere").transform;

        // The boss stage's trigger: no layout places it, so it waits out of play, at x = 50 as the
        // script parks it after use.
        GameObject boss = Obj("BossLevel");
        boss.transform.position = new Vector3(50, 500, 0);
        boss.AddComponent<BossLevelScript>().GC = GC;
        BoxCollider bossZone = boss.AddComponent<BoxCollider>();
        bossZone.isTrigger = true;
        bossZone.size = new Vector3(6, 1, 1);

        // Screens come after the GC helpers, and templates come after the player, because
        // Templates.Build takes the player and its script.
        BuildScreens(gc);
        Templates.Build(gc, GC, player.transform, playerScript);

        Placeholders.Fill();
    }

    /// <summary>Every screen: its group, and its buttons and texts under it.</summary>
    static void BuildScreens(GameController gc)
    {
        // x = 0 shows the main menu at start, and x = 10 keeps the other screens far off until the
        // game moves their groups.
        Transform mainMenu = Group("MainMenuGroup", 0);
        Transform options = Group("OptionsGroup", 10);
        Transform calibration = Group("CalibrationGroup", 10);
        Transform languageSelect = Group("LanguageSelectGroup", 10);
        // The screens that slide in wait just off the right edge; SlideIt brings them to x = 0.
        Transform howToPlay = Group("HowToPlayGroup", 1);
        Transform resetHighScores = Group("ResetHighScoresGroup", 1);
        Transform gameOver = Group("GameOverGroup", 10);
        Transform cutscene = Group("CutsceneGroup", 10);
        Transform gamePaused = Group("GamePausedGroup", 1);
        Transform autoScoreSub = Group("AutoScoreSubGroup", 1);
        gc.MainMenuGroup = mainMenu; gc.OptionsGroup = options; gc.CalibrationGroup = calibration;
        gc.LanguageSelectGroup = languageSelect; gc.HowToPlayGroup = howToPlay; gc.ResetHighScoresGroup = resetHighScores;
        gc.GameOverGroup = gameOver; gc.CutsceneGroup = cutscene; gc.GamePausedGroup = gamePaused; gc.AutoScoreSubGroup = autoScoreSub;
        // SlideIt goes on the four sliding screens; GameOver is one of them even though it is
        // parked at x = 10.
        foreach (Transform sliding in new[] { howToPlay, resetHighScores, autoScoreSub, gameOver }) sliding.gameObject.AddComponent<SlideIt>();
        // The GameOver script must be added after SlideIt, since it is handed the SlideIt found on
        // the same object.
        GameOver gameOverScript = gameOver.gameObject.AddComponent<GameOver>();
        gameOverScript.gameControl = gc.transform;
        gameOverScript.slideItScript = gameOver.GetComponent<SlideIt>();

        // Set uses each string both as the object name and as the GameController field it fills;
        // the number is passed unchanged to each picture's TextureMapScript.mapColumns.
        Set(gc, mainMenu, 4, "MainMenuButtonPlay", "MainMenuButtonHighScores", "MainMenuButtonOptions");
        Set(gc, mainMenu, 8, "MainMenuLanguageSelect");
        // The title takes main-menu slot 4, after the three buttons and the language button; only
        // its TextureMapScript is kept.
        gc.titleTextureScript = Picture("MainMenuTitle", mainMenu).GetComponent<TextureMapScript>();
        Texts(gc, mainMenu, "MainMenuLanguageText", "MainMenuTimesLeftText");

        // In the bottom strip: the two offers, help (a main-menu button) and pause.
        GUITexture noAds = Picture("PurchaseNoAds", null, 4, new Rect(0, 10, 70, 40));
        gc.PurchaseNoAds = noAds;
        gc.MainMenuPurchasedGame = noAds;
        gc.MainMenuMoreLives = Picture("MainMenuMoreLives", null, 4, new Rect(80, 10, 70, 40));
        // Help belongs to the main-menu group, so it moves with that screen, but its rect keeps it
        // out of the grid.
        gc.HowToPlayButton = Picture("HowToPlayButton", mainMenu, 4, new Rect(160, 10, 40, 40));
        gc.TestButton = Picture("TestButton", null, 4, new Rect(210, 10, 40, 40));
        gc.GamePauseButton = Picture("GamePauseButton", null, 4, new Rect(292, 0, 28, 28));
        gc.ScoringBackground = Picture("ScoringBackground", null, 4, new Rect(0, 440, 320, 40));
        // The offer captions sit at y 50, just above their 40-pixel-high buttons at y 10.
        gc.PurchaseNoAdsText = Text("PurchaseNoAdsText", null, 5, 50);
        gc.MainMenuMoreLivesText = Text("MainMenuMoreLivesText", null, 85, 50);
        // Groupless texts all start at x 20 and step down 20 pixels from 440 in list order.
        Texts(gc, null, "GuiScoreText", "GuiHeightText", "GuiSavesText1", "GuiSavesText2", "GuiSavesText3", "GuiMessagingText", "GuiTextObj", "TimesLeftText");
        GameObject veganMeats = Obj("VeganMeatsText");
        // VeganMeatsText is a uGUI Text, not a GUIText, and gets no position; the options screen
        // only toggles its GameObject.
        gc.VeganMeatsText = veganMeats.AddComponent<UnityEngine.UI.Text>();

        Set(gc, options, 4, "OptionsTitle", "OptionsButtonCalibration");
        // The title and calibration take slots 0 and 1, so these ten take slots 2 to 11, and the
        // name-entry background below takes slot 12, at (20, 224).
        Set(gc, options, 16, "OptionsButtonResetScores", "OptionsButtonBack", "OptionsButtonScoreSubmitAuto", "OptionsButtonScoresSubmitOff",
            "OptionsButtonSoundsOn", "OptionsButtonSoundsOff", "OptionsButtonFactsOn", "OptionsButtonFactsOff", "OptionsButtonMessagesOn", "OptionsButtonMessagesOff");
        Set(gc, options, 4, "OptionsNameEntryBackground");
        Texts(gc, options, "OptionsAutoScoreSubmitText", "OptionsSoundsText", "OptionsCowFactsText", "OptionsBetsyMessagesText", "OptionsNameEntry", "OptionsTapToChange");

        Set(gc, calibration, 4, "CalibrationTitle", "CalibrationButtonBack", "CalibrationButtonSet", "CalibrationButtonReset");
        Set(gc, calibration, 16, "CalibrationButtonBackText", "CalibrationButtonSetText", "CalibrationButtonResetText");
        Texts(gc, calibration, "CalibrationText");

        Set(gc, languageSelect, 8, "LanguageSelectTitle");
        // The names LanguageSelectButton1 to 8 are built here and must match controller fields;
        // they take slots 1 to 8, after the title.
        for (int i = 1; i <= 8; i++) Set(gc, languageSelect, 4, "LanguageSelectButton" + i);
        // Each pass calls Texts with one name, so its counter restarts every time and all eight
        // texts start at (20, 440).
        for (int i = 1; i <= 8; i++) Texts(gc, languageSelect, "LanguageSelectButton" + i + "Text");

        Set(gc, howToPlay, 4, "HowToPlayTitle", "HowToPlayButtonBack");
        Set(gc, howToPlay, 16, "HowToPlayButtonBackText");
        Texts(gc, howToPlay, "HowToPlayText1", "HowToPlayText2", "HowToPlayText3", "HowToPlayText4", "HowToPlayText5");

        Set(gc, resetHighScores, 4, "ResetHighScoresScoresText");
        Set(gc, resetHighScores, 16, "ResetHighScoresResetText", "ResetHighScoresButtonYes", "ResetHighScoresButtonNo");
        Texts(gc, resetHighScores, "ResetScoresText1", "ResetScoresText2");

        Set(gc, gameOver, 4, "GameOverTitle", "GameOverNameEntryBackground", "GameOverButtonBuy");
        Set(gc, gameOver, 16, "GameOverButtonPlayAgain", "GameOverButtonMenu");
        // These sixteen texts run from y 440 down to y 140 in list order.
        Texts(gc, gameOver, "GameOverTextScoreLabel", "GameOverTextScore", "GameOverTextHeightLabel", "GameOverTextHeight",
            "GameOverTextSavesLabel", "GameOverTextSaves", "GameOverTextBouncesLabel", "GameOverTextBounces", "GameOverNameEntry",
            "GameOverTapToChange", "GameOverHighScoreMessage", "GameOverHighScoreMessageLocal", "GameOverPostYourScore",
            "GameOverPostYourScoreMorePlays", "GameOverTimesLeft", "GameOverTimesLeft2");

        Texts(gc, cutscene, "CutsceneText1", "CutsceneText2", "CutsceneText3");
        Texts(gc, gamePaused, "GamePausedText");
        Set(gc, autoScoreSub, 4, "AutoScoreSubOK");
    }

    /// <summary>
    /// Each name must be a public instance field of GameController that can hold a GUITexture. For
    /// any other name GetField returns null and the SetValue call throws; a field of an unrelated
    /// type makes SetValue throw as well.
    /// </summary>
    static void Set(GameController gc, Transform group, int mapColumns, params string[] names)
    {
        foreach (string name in names) typeof(GameController).GetField(name).SetValue(gc, Picture(name, group, mapColumns));
    }

    /// <summary>
    /// n counts within one call only, unlike the per-group picture slots, so texts added to a group
    /// in separate calls share starting positions.
    /// </summary>
    static void Texts(GameController gc, Transform group, params string[] names)
    {
        int n = 0;
        foreach (string name in names)
        {
            // n++ yields the old value: the first text is at y 440, the second at 420, and the
            // k-th at 440 - 20(k - 1).
            GUIText text = Text(name, group, 20, TopRow - 20 * n++);
            typeof(GameController).GetField(name).SetValue(gc, text);
        }
    }
}

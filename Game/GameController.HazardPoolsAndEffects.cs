/*
 * Builds pools of hazard objects at startup and holds the game's shared effect, message and
 * game-over routines. Each create method clones a template transform a fixed number of times,
 * stacking the clones one unit apart in Y, and stores each clone's collider-child script in an
 * array for later use. Other methods do the following: build a deduplicated character set across
 * the game's languages, log debug data, hide the main menu, fade GUI elements and materials, and
 * fire the player's shot. Two coroutines run the idle grill animation on the main menu and blink
 * messages in the scoring bar. The FlashingMessage field lets other code cancel a running message.
 * gameIsOver folds the finished game into the saved statistics, starts the high-score checks and
 * then starts the game-over display.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
 //---------------------------------------------------------------------------------------------------------
        public virtual void  createHaystacks ()
    {
        // The first clone sits one unit above the template and each later one a unit higher. For
        // example, a template at y = 0 with MaxHaystacks of 3 gives clones at y = 1, 2 and 3.
        Vector3 tempLoc = HaystackTransformClone.position;
        tempLoc.y += 1;
        // The array is replaced on every call, so scripts from an earlier call are no longer
        // reachable through it, but the objects they belong to are not destroyed here.
        HaystackScriptArray = new HaystackScript[MaxHaystacks];
    
        Transform newObj;
        HaystackScript newScript;
        for (int i = 0; i < MaxHaystacks; i++) {
            newObj = (Transform)Instantiate (HaystackTransformClone, tempLoc, HaystackTransformClone.rotation);
            // Transform.Find with a plain name only searches direct children. If the prefab has no
            // child called "HaystackCollider", Find returns null and the GetComponent call throws.
            newScript = (HaystackScript)newObj.Find ("HaystackCollider").GetComponent ("HaystackScript");
            // Each script is told its own stacked position both as its start position and in the
            // isAvailable call. It is given -1 for both of the first two arguments and true,
            // before it goes into the pool.
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            HaystackScriptArray [i] = newScript;
            // The Y step comes after the script is stored, so slot i always holds the clone at
            // template height plus i + 1.
            tempLoc.y += 1;
        }
    }

    //--------------------------------------------------------------------------------------------------------
    public virtual void  createHorseCostumes ()
    {
        // Uses the same stacking pattern as createHaystacks. Clones go at one-unit Y steps above
        // the template, and each script is found on the "HorseCostumeCollider" child.
        Vector3 tempLoc = HorseCostumeTransformClone.position;
        tempLoc.y += 1;
        HorseCostumeScriptArray = new HorseCostumeScript[MaxHorseCostumes];
    
        Transform newObj;
        HorseCostumeScript newScript;

        for (int i = 0; i < MaxHorseCostumes; i++) {
            newObj = (Transform)Instantiate (HorseCostumeTransformClone, tempLoc, HorseCostumeTransformClone.rotation);
            newScript = (HorseCostumeScript)newObj.Find ("HorseCostumeCollider").GetComponent ("HorseCostumeScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            HorseCostumeScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
  
    //--------------------------------------------------------------------------------------------------------
    public virtual void  createGrinders ()
    {
        // Uses the same stacking pattern for grinders. Slot i holds the clone at template height
        // plus i + 1, and its script comes from the "GrinderCollider" child.
        Vector3 tempLoc = GrinderTransformClone.position;
        tempLoc.y += 1;
        GrinderScriptArray = new GrinderScript[MaxGrinders];

        Transform newObj;
        GrinderScript newScript;

        for (int i = 0; i < MaxGrinders; i++) {
            newObj = (Transform)Instantiate (GrinderTransformClone, tempLoc, GrinderTransformClone.rotation);
            newScript = (GrinderScript)newObj.Find ("GrinderCollider").GetComponent ("GrinderScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            GrinderScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
    
    //--------------------------------------------------------------------------------------------------------
    public virtual void  createElectricFences ()
    {
        // Uses the same stacking pattern for electric fences. The child searched is
        // "ElectricFenceCollider", and a missing child makes GetComponent throw.
        Vector3 tempLoc = ElectricFenceTransformClone.position;
        tempLoc.y += 1;
        ElectricFenceScriptArray = new ElectricFenceScript[MaxElectricFences];

        Transform newObj;
        ElectricFenceScript newScript;
   
        for (int i = 0; i < MaxElectricFences; i++) {
            newObj = (Transform)Instantiate (ElectricFenceTransformClone, tempLoc, ElectricFenceTransformClone.rotation);
            newScript = (ElectricFenceScript)newObj.Find ("ElectricFenceCollider").GetComponent ("ElectricFenceScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            ElectricFenceScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
    
    //--------------------------------------------------------------------------------------------------------
    public virtual void  createGrills ()
    {
        // Uses the same stacking pattern for grills. MaxGrills clones are made, and
        // GrillScriptArray is sized to match.
        Vector3 tempLoc = GrillTransformClone.position;
        tempLoc.y += 1;
        GrillScriptArray = new GrillScript[MaxGrills];

        Transform newObj;
        GrillScript newScript;
        
        for (int i = 0; i < MaxGrills; i++) {
            newObj = (Transform)Instantiate (GrillTransformClone, tempLoc, GrillTransformClone.rotation);
            newScript = (GrillScript)newObj.Find ("GrillCollider").GetComponent ("GrillScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            GrillScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
    
    //--------------------------------------------------------------------------------------------------------
    public virtual void  createButchers ()
    {
        // Uses the same stacking pattern for butchers. Their scripts come from the
        // "ButcherCollider" child.
        Vector3 tempLoc = ButcherTransformClone.position;
        tempLoc.y += 1;
        ButcherScriptArray = new ButcherScript[MaxButchers];

        Transform newObj;
        ButcherScript newScript;
        
        for (int i = 0; i < MaxButchers; i++) {
            newObj = (Transform)Instantiate (ButcherTransformClone, tempLoc, ButcherTransformClone.rotation);
            newScript = (ButcherScript)newObj.Find ("ButcherCollider").GetComponent ("ButcherScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            ButcherScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
    
    //--------------------------------------------------------------------------------------------------------
    public virtual void  createTRexs ()
    {
        // Uses the same stacking pattern for TRex objects. Their scripts come from the
        // "TRexCollider" child.
        Vector3 tempLoc = TRexTransformClone.position;
        tempLoc.y += 1;
        TRexScriptArray = new TRexScript[MaxTRexs];

        Transform newObj;
        TRexScript newScript;
        
        for (int i = 0; i < MaxTRexs; i++) {
            newObj = (Transform)Instantiate (TRexTransformClone, tempLoc, TRexTransformClone.rotation);
            newScript = (TRexScript)newObj.Find ("TRexCollider").GetComponent ("TRexScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            TRexScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
    
    //--------------------------------------------------------------------------------------------------------
    public virtual void  createMeatFactorys ()
    {
        // Uses the same stacking pattern for meat factories. Their scripts come from the
        // "MeatFactoryCollider" child.
        Vector3 tempLoc = MeatFactoryTransformClone.position;
        tempLoc.y += 1;
        MeatFactoryScriptArray = new MeatFactoryScript[MaxMeatFactorys];

        Transform newObj;
        MeatFactoryScript newScript;
            
        for (int i = 0; i < MaxMeatFactorys; i++) {
            newObj = (Transform)Instantiate (MeatFactoryTransformClone, tempLoc, MeatFactoryTransformClone.rotation);
            newScript = (MeatFactoryScript)newObj.Find ("MeatFactoryCollider").GetComponent ("MeatFactoryScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            MeatFactoryScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
    
    //--------------------------------------------------------------------------------------------------------
    public virtual void  createTornados ()
    {
        // Uses the same stacking pattern for tornados. Their scripts come from the
        // "TornadoCollider" child.
        Vector3 tempLoc = TornadoTransformClone.position;
        tempLoc.y += 1;
        TornadoScriptArray = new TornadoScript[MaxTornados];

        Transform newObj;
        TornadoScript newScript;
            
        for (int i = 0; i < MaxTornados; i++) {
            newObj = (Transform)Instantiate (TornadoTransformClone, tempLoc, TornadoTransformClone.rotation);
            newScript = (TornadoScript)newObj.Find ("TornadoCollider").GetComponent ("TornadoScript");
            newScript.setStartPos (tempLoc);
            newScript.isAvailable (-1, -1, true, tempLoc);
            TornadoScriptArray [i] = newScript;
            tempLoc.y += 1;
        }
    }
        
    //--------------------------------------------------------------------------------------------------------
    //	Font works fine for English. for other language the allEntries method collects all characters in that language
    //	and then makes a list in a debug.log line to be used as the "exact character set" field in the localization
    //	resources file.
    //	Use this routine to make a complete list set of characters that can be used in the game depending on the 
    //	characters that the language class use.
    //	This will make your font larger than if you only had a handful characters that needed to be displayed.
    //	 
    public virtual void  createLocalizationFont ()
    {
        // charSetAry keeps each distinct character once, in order of first appearance, starting
        // with English. For example, entries "aba" followed by "bc" give "abc".
        string charSetAry = string.Empty;
        string charSetTemp = string.Empty;
        int i = 0;
        
        // Each block switches the active language before reading its entries. Nothing switches
        // back afterwards, so the last language selected here is JA.
        Language.SwitchLanguage ("EN");
        charSetTemp = Language.GetAllEntries ();
        // IndexOf scans the whole accumulated string for every character, so the cost grows with
        // the product of the text length and the set size.
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];

        Language.SwitchLanguage ("ZH");
        charSetTemp = Language.GetAllEntries ();
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];
    
        Language.SwitchLanguage ("DE");
        charSetTemp = Language.GetAllEntries ();
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];

        Language.SwitchLanguage ("FR");
        charSetTemp = Language.GetAllEntries ();
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];

        Language.SwitchLanguage ("IT");
        charSetTemp = Language.GetAllEntries ();
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];

        Language.SwitchLanguage ("ES");
        charSetTemp = Language.GetAllEntries ();
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];

        Language.SwitchLanguage ("KO");
        charSetTemp = Language.GetAllEntries ();
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];
        
        Language.SwitchLanguage ("JA");
        charSetTemp = Language.GetAllEntries ();
        for (i = 0; i < charSetTemp.Length; i++)
            if (charSetAry.IndexOf (charSetTemp [i]) < 0)
                charSetAry = charSetAry + charSetTemp [i];
        
        // The set is only written to the log; the method returns nothing.
        Debug.Log (charSetAry);
    }
    //-------------------------------------------------
    public virtual void  debugDump ()
    {
        Debug.Log (" ");
        Debug.Log ("----- DEBUG -----");
        Debug.Log ("----- INFO  -----");
        // ObjAry is read as records of 12 slots. The loop steps i by 12 and adds offsets such as
        // MyGOType to reach a field. For example, the record starting at 24 has its type at 24 +
        // MyGOType.
        Debug.Log ("----- LENGTH ----" + ObjAry.Length);
        Debug.Log ("----- Array 1 -----");
        
        // Only records whose type slot is above -1 are logged.
        for (int i = 0; i < ObjAry.Length; i = i + 12)
            if (ObjAry [(int)(i + MyGOType)] > -1)
                Debug.Log ("arrayEntry=" + i + " Type=" + ObjAry [(int)(i + MyGOType)] + " Row=" + ObjAry [(int)(i + MyGORow)] + " Col=" + ObjAry [(int)(i + MyGOColumn)] + " YPos=" + ObjAry [(int)(i + MyGOObjPosY)]);
        
    }

    //--------------------------------------------------------------------------------------------------------
    public virtual void  disableMainMenu ()
    {
        // A garbage collection is forced as the menu closes.
        System.GC.Collect ();
        MainMenuScriptObj.menuVisible (false);
        
        // makeVisible is always false, so in the free version the times-left text is hidden.
        bool makeVisible = false;
        if (isFreeVersion)
            MainMenuTimesLeftText.enabled = makeVisible;
        
        // The menu group is moved to x = -100, keeping its y and z.
        int nx = -100;
        Vector3 tempLoc = MainMenuGroup.position;
        MainMenuGroup.position = tempLoc = new Vector3 (nx, tempLoc.y, tempLoc.z);

        // Turns off the second camera, then disables every active GUIText and GUITexture under the
        // menu group.
        MainCamera2.enabled = false;
        enableFields (MainMenuGroup, false);
    }

    //--------------------------------------------------------------------------------------------------------
    //	writes the contents of an array to the debug.log with the row info separated by |
    public virtual void  dumpArray (float[] array, int lineFeed)
    {
        Debug.Log ("----- DUMPING -----");
        // dump starts as null. Concatenating null in C# acts like an empty string, so every row
        // begins with "|". For example, [1, 2, 3] with a lineFeed of 2 logs "|1|2" and then "|3".
        string dump = null;
        // ctr is a float but counts whole values, so the equality test with lineFeed holds exactly
        // when a row fills.
        float ctr = 0;
        
        for (int i = 0; i < array.Length; i = i + 1) {
            dump = dump + "|" + array [i];
            ctr = ctr + 1;
            // A row is logged every lineFeed values. Values left over after the last full row, or
            // all of them for a lineFeed of 0 or less, are logged after the loop.
            if (ctr == lineFeed) {
                Debug.Log (dump);
                dump = string.Empty;
                ctr = 0;
            }
        }
        if (ctr > 0)
            Debug.Log (dump);
    }

    //-------------------------------------------------
    public virtual void  enableFields (Transform gameGroup, bool enableField)
    {
        // The shared counter Ctr is reset to 0; nothing else in this method reads it.
        Ctr = 0;
        
        //  loop through the GUITexts
        Component[] texts = gameGroup.GetComponentsInChildren (typeof(GUIText));
        for (int y = 0; y < texts.Length; y++)
            ((GUIText)texts [y]).enabled = enableField;
        
        //  loop through the GUITextures
        Component[] textures = gameGroup.GetComponentsInChildren (typeof(GUITexture));
        for (int y = 0; y < textures.Length; y++)
            ((GUITexture)textures [y]).enabled = enableField;
    }

    //-------------------------------------------------
    public virtual void  fadeText (GUIText backgroundToFade, bool FadeOut, string fadeType)
    {
        FadeIt faderobj;
        // The FadeIt component is found by name on the text's object. If it is missing, the cast
        // gives null and startFade throws. fadeType is passed through unchanged.
        faderobj = (FadeIt)backgroundToFade.GetComponent ("FadeIt");
        faderobj.startFade (FadeOut, fadeType);
    }
    
    //-------------------------------------------------
    public virtual void  fadeBackground (GUITexture backgroundToFade, bool FadeOut, string fadeType)
    {
        FadeIt faderobj;
        // Works the same way as fadeText, but for a GUITexture. The fade itself is run by that
        // object's FadeIt.
        faderobj = (FadeIt)backgroundToFade.GetComponent ("FadeIt");
        faderobj.startFade (FadeOut, fadeType);
    }
    
    //-------------------------------------------------
    public virtual void  fadeBackgroundMaterial (Transform backgroundToFade, bool FadeOut, float AlphaSetting)
    {
        FadeMaterial faderobj;
        // Uses FadeMaterial instead of FadeIt and passes an alpha value in place of a fade type.
        faderobj = (FadeMaterial)backgroundToFade.GetComponent ("FadeMaterial");
        faderobj.startFade (FadeOut, AlphaSetting);
    }

    //-------------------------------------------------
    public virtual IEnumerator  fadeToGameOver ()
    {
        //	Fade stuff	----------------------------
        fadeBackgroundMaterial (DarkBackgroundTransform, false, 0.0f);
        fadeBackground (DarkBackgroundTexture, false, "GUITexture");
        yield return new WaitForSeconds (1.8f);
        fadeBackgroundMaterial (DarkBackgroundTransform, true, 0.0F);	//	Sends the color to become AlphaSetting
        fadeBackground (DarkBackgroundTexture, true, "GUITexture");
    }

    //-----------------------------------------------
    //	The player release a shot from the grill when the screen is touched along the Y
    public virtual void  fireShot (Vector3 fingerPos)
    {
        // curPos is a shared field. The shot spawns 0.8 units above the player.
        curPos = ThePlayer.position;
        curPos.y = curPos.y + 0.8f;
        Transform incomingProjectile;
        incomingProjectile = (Transform)Instantiate (CowPieShot, curPos, CowPieShot.rotation);
        // Collisions between the new shot and the player are turned off, so the shot does not hit
        // the player it spawns next to.
        Physics.IgnoreCollision (incomingProjectile.GetComponent< Collider > (), ThePlayer.GetComponent< Collider > ());
        ShotScript curScript;
        curScript = (ShotScript)incomingProjectile.GetComponent ("ShotScript");
        // The counter is raised before fireShot, so the first shot of a run is passed the number
        // 1.
        NumberOfShotsFired++;
        SBTotalCowPies++;
        curScript.fireShot (fingerPos, NumberOfShotsFired);
        playAudioClip (CowPieShotAudio, Vector3.zero, SoundFXVolume, false);
    
    }

    //-----------------------------------------------
    public virtual IEnumerator  flameGrill ()
    {
        // With int arguments, Random.Range excludes the maximum, so the first wait is a whole 2 to
        // 5 seconds.
        float ranTime = Random.Range (2, 6);
        
        // The loop runs only while the main menu is the current mode. The check after the wait
        // stops a flame from starting if the mode changed during that wait.
        while (CurrentGameMode == GMMainMenu) {
            yield return new WaitForSeconds (ranTime);

            if (CurrentGameMode == GMMainMenu) {
                // flamingGrill stays true from the puff until 0.5 seconds after the flames stop.
                // The sequence runs to its end even if the mode changes part way through.
                flamingGrill = true;
                MainMenuFlames.GetComponent< ParticleEmitter > ().emit = true;
                playAudioClip (GrillPuff, new Vector3 (0, 0, 0), SoundFXVolume, false);
                yield return new WaitForSeconds (0.2f);
                //    change the material on the cow eyes
                MainMenuCowEyes.GetComponent< Renderer > ().material = MainMenuCowEyes2;
                yield return new WaitForSeconds (0.2f);
                MainMenuCowEyes.GetComponent< Renderer > ().material = MainMenuCowEyes3;
                yield return new WaitForSeconds (0.2f);
                MainMenuCowEyes.GetComponent< Renderer > ().material = MainMenuCowEyes4;
                yield return new WaitForSeconds (0.5f);
                //    launch a cowpie
                Vector3 CowLoc;
                // The cow pie is released from a fixed point rather than from the grill object.
                CowLoc = new Vector3 (-0.8f, 0.5f, 0);
                releaseCowPie (true, CowLoc);
                // Random.Range(1, 3) waits either 1 or 2 seconds before the eyes reset.
                yield return new WaitForSeconds (Random.Range (1, 3));
                //    change the material on the cow eyes
                MainMenuCowEyes.GetComponent< Renderer > ().material = MainMenuCowEyes1;
                MainMenuFlames.GetComponent< ParticleEmitter > ().emit = false;
                yield return new WaitForSeconds (0.5f);
                flamingGrill = false;
                //    figure out new time for the next time the grill lights up
                ranTime = Random.Range (5, 20);
            }
        }
    }

    //-----------------------------------------------
    public virtual IEnumerator  flashMessage (string message, string message2, bool doNotRestoreOtherFields, bool messageIsFromBetsy)
    {
        float addTime;
        
        // Messages from Betsy are dropped when ShowMessages is 0. Other messages always show.
        if (messageIsFromBetsy && ShowMessages == 0)
            yield break;
        // Only one message can flash at a time. A call made while another is running returns at
        // once and its text is never shown.
        if (FlashingMessage)
            yield break;

        // Other code can cancel the message by setting FlashingMessage to false. After every wait
        // the coroutine checks the flag, and if it is cleared it hides the text, restores the
        // scoring fields and stops.
        FlashingMessage = true;
        addTime = 0;
        if (messageIsFromBetsy) {
            playAudioClip (MessageAudio, Vector3.zero, SoundFXVolume, false);
            ScoringBackground.texture = ScoringBackground2;
        }
        // The five scoring texts are hidden so the messaging text can use their space.
        // showScoringFields brings them back on every exit path.
        GuiSavesText1.enabled = false;
        GuiScoreText.enabled = false;
        GuiHeightText.enabled = false;
        GuiSavesText2.enabled = false;
        GuiSavesText3.enabled = false;
        GuiMessagingText.enabled = true;
        if (messageIsFromBetsy) {
            // The header blinks: shown 0.25 s, hidden 0.25 s, shown 0.25 s, hidden 0.25 s, then
            // shown for 1.8 s. That takes 2.8 seconds in total before the message itself.
            GuiMessagingText.text = Language.Get ("MESSAGE_FROM_BETSY");
            yield return new WaitForSeconds (0.25f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = false;
                // This wait sits outside the else, but the if branch has already left with yield
                // break, so it only runs when the message was not cancelled. The same holds for
                // each wait like it below.
                yield return new WaitForSeconds (0.25f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = true;
                yield return new WaitForSeconds (0.25f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = false;
                yield return new WaitForSeconds (0.25f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = true;
            yield return new WaitForSeconds (1.8f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            }
        }
        // The text is hidden while it is swapped. It then shows and hides in 0.15 s steps, ending
        // visible after 0.75 s.
        GuiMessagingText.enabled = false;
        GuiMessagingText.text = message;
        yield return new WaitForSeconds (0.15f);
        if (FlashingMessage == false) {
            GuiMessagingText.enabled = false;
            showScoringFields ();
            yield break;
        } else
            GuiMessagingText.enabled = true;
            yield return new WaitForSeconds (0.15f);
        if (FlashingMessage == false) {
            GuiMessagingText.enabled = false;
            showScoringFields ();
            yield break;
        } else
            GuiMessagingText.enabled = false;
            yield return new WaitForSeconds (0.15f);
        if (FlashingMessage == false) {
            GuiMessagingText.enabled = false;
            showScoringFields ();
            yield break;
        } else
            GuiMessagingText.enabled = true;
            yield return new WaitForSeconds (0.15f);
        if (FlashingMessage == false) {
            GuiMessagingText.enabled = false;
            showScoringFields ();
            yield break;
        } else
            GuiMessagingText.enabled = false;
            yield return new WaitForSeconds (0.15f);
        if (FlashingMessage == false) {
            GuiMessagingText.enabled = false;
            showScoringFields ();
            yield break;
        } else
            GuiMessagingText.enabled = true;
        // A message with no second part stays visible for 3 seconds instead of 2. A null message2
        // is not equal to string.Empty, so it takes the second-message path.
        if (message2 == string.Empty)
            addTime = 1;
        yield return new WaitForSeconds (2 + addTime);
        if (message2 != string.Empty) {
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            }
            // The text is still visible when message2 replaces it. It stays on for the first two
            // 0.15 s steps and then blinks off, on, off and on.
            GuiMessagingText.text = message2;
            yield return new WaitForSeconds (0.15f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = true;
            yield return new WaitForSeconds (0.15f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = false;
            yield return new WaitForSeconds (0.15f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = true;
            yield return new WaitForSeconds (0.15f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = false;
            yield return new WaitForSeconds (0.15f);
            if (FlashingMessage == false) {
                GuiMessagingText.enabled = false;
                showScoringFields ();
                yield break;
            } else
                GuiMessagingText.enabled = true;
            // Without cancellation, the timings are: a plain single message takes 3.75 s, a plain
            // message with a second part takes 5.5 s, and a single message from Betsy takes 6.55
            // s.
            yield return new WaitForSeconds (2);
        }
        if (FlashingMessage == false) {
            GuiMessagingText.enabled = false;
            showScoringFields ();
            yield break;
        } else
            ScoringBackground.texture = ScoringBackground1;
            GuiMessagingText.enabled = false;
            showScoringFields ();
            FlashingMessage = false;
    }

    //-----------------------------------------------
    public virtual void  gameIsOver (bool gameIsPaused)
    {
        disableAds ();
        VeganMeatsText.gameObject.SetActive (false);
        // The name-entry text is turned black through its font's material.
        GameOverNameEntry.font.material.color = Color.black;
        //  do system.gc.collect here so when the program pauses at these moments it won't make them stall - save something for onPause and onResume to
        //  do the GC for; so call that method here
        System.GC.Collect ();
        // The high-score state from the previous game is reset before the checks below fill it
        // again.
        FlashedHighScores = false;
        IsGlobalHighScore = false;
        HighScoreID = string.Empty;
        gameOver = true;
        GameStarted = false;   
        GameOverHighScoreMessage.text = string.Empty;
        GameOverHighScoreMessageLocal.text = string.Empty;
        GuiSavesText2.enabled = false; 
        GuiSavesText3.enabled = false;

        //  background stars will no longer be seen	----------------
        Color tempColor = curBackgroundStarsMaterial.material.color;
        tempColor.a = 0;
        curBackgroundStarsMaterial.material.color = tempColor;
        
        //  show the clouds
        tempColor = cloudMaterial1.material.color;
        tempColor.a = 1;
        cloudMaterial1.material.color = tempColor;
        tempColor = cloudMaterial2.material.color;
        tempColor.a = 1;
        cloudMaterial2.material.color = tempColor;
        tempColor = cloudMaterial3.material.color;
        tempColor.a = 1;
        cloudMaterial3.material.color = tempColor;
        tempColor = cloudMaterial4.material.color;
        tempColor.a = 1;
        cloudMaterial4.material.color = tempColor;
        tempColor = cloudMaterial5.material.color;
        tempColor.a = 1;
        cloudMaterial5.material.color = tempColor;
        tempColor = cloudMaterial6.material.color;
        tempColor.a = 1;
        cloudMaterial6.material.color = tempColor;
    
        // An int copy of the score is kept before the statistics are updated.
        holdTotalScore = (int)TotalScore;
    
        //  update the stats with this outing's scores, etc		--------------------------------
        //  do stats	---------------------------------------------
        SBTotalGamesPlayed = SBTotalGamesPlayed + 1;
        // The running totals add this game's score, bounces, height and saves.
        SBTotalScoreForAllGames = SBTotalScoreForAllGames + TotalScore;
        SBTotalOverallBounces = SBTotalOverallBounces + TotalBounces;
        SBTotalOverallHeight = SBTotalOverallHeight + TotalHeight;
        SBTotalOverallSaves = SBTotalOverallSaves + TotalSaves;
    
        if (TotalScore > SBHighestScore)
            SBHighestScore = TotalScore;
        if (TotalSaves > SBMostSavesInOneGame)
            SBMostSavesInOneGame = TotalSaves;
        //	Lowest Score
        //	-------------------
        if (SBLowestScore != 0 && SBLowestScore > TotalScore || SBLowestScore == 0)
            SBLowestScore = TotalScore;
    
        // This value is in minutes despite the variable's name. For example, 90 seconds of play
        // adds 1.5.
        float timeInSec =(Time.realtimeSinceStartup - GameStartedTime) / 60;
        // The running total keeps its fraction; the statistics screen rounds it up.
        SBTotalMinutesPlayed += timeInSec;
        //	Longest Time Played
        //	-------------------
        if (Time.realtimeSinceStartup - GameStartedTime > SBLongestTimePlayed)
            SBLongestTimePlayed = Time.realtimeSinceStartup - GameStartedTime;
        //	Shortest Time Played
        //	-------------------
        if (SBShortestTimePlayed != 0 && SBShortestTimePlayed > Time.realtimeSinceStartup - GameStartedTime || SBShortestTimePlayed == 0)
            SBShortestTimePlayed = Time.realtimeSinceStartup - GameStartedTime;
        //	Highest Height Reached
        //	----------------------
        if (TotalHeight > SBTotalHeightOneGame)
            SBTotalHeightOneGame = TotalHeight;
        //	Most Bounces in One Game
        //	------------------------
        if (TotalBounces > SBTotalBouncesOneGame)
            SBTotalBouncesOneGame = TotalBounces;
        // The statistics are saved before any network or high-score work.
        savePlayerPrefs ();
        //	high score stuff	--------------------
        //		check for global
        //	----------------------------------
        if (Application.internetReachability == NetworkReachability.NotReachable)
            showGlobalHighScoreMessage (Language.Get ("NO_INTERNET"));
        else if (ScoreSubmitAuto != 0) {
            showGlobalHighScoreMessage (Language.Get ("CHECKING_GLOBAL"));
            HighScoresScript.SaveGlobalHighScore (string.Empty, string.Empty, TotalScore.ToString (), string.Empty);
        } else
            showGlobalHighScoreMessage (Language.Get ("AUTO_SCORE_OFF"));
        //	check for local
        //	-----------------------------------
        HighScoresScript.checkForLocalHighScore ("SaveBetsy", TotalScore);
        if (HighScoresScript.isALocalHighScore) {
            //	save time and date of gameover	-------------------------
            string gameOverDate = null;
            // The date uses the current culture's default DateTime format.
            gameOverDate = System.DateTime.Now.ToString ();
            //  save the updated high score list
            HighScoresScript.SaveLocalScore (PlayerName, (int)TotalScore, "SaveBetsy", gameOverDate);
            //  show "new high score" message for #
            showGlobalHighScoreMessageLocal (Language.Get ("NEW_LOCAL"));
        } else {
            // When the score misses the local table, the message names the lowest score currently
            // on it.
            string lowestLocal = HighScoresScript.GetLowestLocalHighScore ("SaveBetsy");
            showGlobalHighScoreMessageLocal (Language.Get ("GO_LOCAL_LOWEST") + " " + lowestLocal);
        }
        //	show the "game over" stuff    ---------------------------
        StartCoroutine (showGameOver ());
    }
}

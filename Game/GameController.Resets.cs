/*
 * Recycles the game's pooled objects, resets them, and saves settings and statistics to
 * PlayerPrefs. Each object in play is recorded as a type code plus an index into that type's
 * script array. removeUnseenRows and removeUnseenRowsFromArray read two different record layouts,
 * release each object at or below CurBottomYPos through isAvailable(-1, -1, true, Vector3.zero),
 * and set its record to -1. The reset methods release every pooled instance of one type whatever
 * its position, and resetObjects runs them all. resetHighScores zeroes the statistics fields and
 * then calls savePlayerPrefs so the zeros are written back. The last methods pick platform
 * materials from neighbouring slots and set up GUIText fonts and materials.
 */
using System;
using UnityScript.Lang;

public partial class GameController : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Scans the flat DisplayedObjectsArray, which holds pairs of (type code, script index), and
    /// releases each recorded object that has dropped to CurBottomYPos or below. Seven of the types
    /// (grinder, tornado, electric fence, grill, butcher, T-Rex and meat factory) also call
    /// updateSaves before they are released.
    /// </summary>
    public virtual void removeUnseenRows()
    {
        // The counter is a float, so every array access casts it, and the pair's second slot is
        // read as i + 1.
        float i = default(float);
        // arrayLen is a class field, not a local, so other code can see it after the scan. The
        // pair walk expects an even length, or the last i + 1 read runs past the end.
        arrayLen = DisplayedObjectsArray.Length;
        // Steps by 2 because even slots hold the type code and odd slots hold the script index.
        // For example, with [GOSpring, 3, -1, -1] the pass at i = 0 checks SpringScriptArray[3]
        // and the pass at i = 2 is skipped.
        for (i = 0; i < arrayLen; i += 2)
        {
            // A type slot of -1 marks an empty pair. Empty pairs are skipped, so their index slot
            // is never used to index a script array.
            if (DisplayedObjectsArray[(int)i] > -1)
            {
                // objectRemoved is a shared field here, not a local. It must be reset for each
                // pair, or a removal from an earlier pair would wipe this pair's slots too.
                objectRemoved = false;
                var curObject = DisplayedObjectsArray[(int)i];
                // Chooses the script array by comparing the stored type code with the GO*
                // constants in turn. A code that matches none of them leaves objectRemoved false,
                // so the pair stays as it is.
                if (curObject == GOPlatformNormal)
                {
                    // The test is inclusive: an object exactly at CurBottomYPos counts as unseen
                    // and is released.
                    if (PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        // This is the release call every branch uses. After it, the slot in the
                        // script array can be handed out again, and the pair in the tracking array
                        // is cleared below.
                        PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOSpring)
                {
                    if (SpringScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        SpringScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOPogoStick)
                {
                    if (PogoStickScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        PogoStickScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOWings)
                {
                    if (WingsScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        WingsScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOHelicopter)
                {
                    // A helicopter is released only when it is both low enough and not flying. A
                    // helicopter still flying below the bottom line keeps its pair and is checked
                    // again on the next scan.
                    if (HelicopterScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos &&
                        !HelicopterScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isFlying)
                    {
                        HelicopterScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOHaystack)
                {
                    if (HaystackScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        HaystackScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOHorseCostume)
                {
                    if (HorseCostumeScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        HorseCostumeScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOGrinder)
                {
                    // For this hazard and the six like it, updateSaves receives 1, the object's
                    // ScoreAmt and its current position. It runs before isAvailable, so it reads
                    // the values the object had while in play.
                    if (GrinderScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        updateSaves(1, GrinderScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].ScoreAmt, GrinderScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position);
                        GrinderScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOTornado)
                {
                    if (TornadoScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        updateSaves(1, TornadoScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].ScoreAmt, TornadoScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position);
                        TornadoScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOElectricFence)
                {
                    if (ElectricFenceScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        updateSaves(1, ElectricFenceScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].ScoreAmt, ElectricFenceScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position);
                        ElectricFenceScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOGrill)
                {
                    if (GrillScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        updateSaves(1, GrillScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].ScoreAmt, GrillScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position);
                        GrillScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOButcher)
                {
                    if (ButcherScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        updateSaves(1, ButcherScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].ScoreAmt, ButcherScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position);
                        ButcherScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOTRex)
                {
                    if (TRexScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        updateSaves(1, TRexScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].ScoreAmt, TRexScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position);
                        TRexScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOMeatFactory)
                {
                    if (MeatFactoryScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        updateSaves(1, MeatFactoryScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].ScoreAmt, MeatFactoryScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position);
                        MeatFactoryScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOPlatformBreakable)
                {
                    // All five platform codes (normal, breakable, moving, disintegrating, moving
                    // disintegrating) use the same PlatformScriptArray. Only the type code in the
                    // record tells them apart.
                    if (PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOPlatformMoving)
                {
                    if (PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOPlatformDisintegrates)
                {
                    if (PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                else if (curObject == GOPlatformMovingDisintegrates)
                {
                    if (PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].myTransform.position.y <= CurBottomYPos)
                    {
                        PlatformScriptArray[(int)DisplayedObjectsArray[(int)(i + 1)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                        objectRemoved = true;
                    }
                }
                // Both slots of the pair are set to -1 only when a branch released the object, so
                // the pair is not handled twice and can be reused.
                if (objectRemoved)
                {
                    DisplayedObjectsArray[(int)i] = -1;
                    DisplayedObjectsArray[(int)(i + 1)] = -1;
                }
            }
        }
        return;
    }
    /// <summary>
    /// Does the same bottom-line release as removeUnseenRows, but on a grid laid out as
    /// MaxObjectRowsPerArray rows of 12 columns. Each cell is MyGOSubscripts floats wide, with the
    /// type code at offset MyGOType and the script index at offset MyGOScriptNo. The array passed
    /// in must hold at least MaxObjectRowsPerArray * 12 * MyGOSubscripts values, and it is changed
    /// in place.
    /// </summary>
    public virtual void removeUnseenRowsFromArray(float[] CurGOArray)
    {
        int j = default(int);
        // Unlike removeUnseenRows, this objectRemoved is a local, so the shared field of the same
        // name is left alone here.
        bool objectRemoved = default(bool);
        for (int i = 0; i < MaxObjectRowsPerArray; i++)
        {
            // Start of row i. For example, if MyGOSubscripts were 4, row 2 would start at 2 * 12 *
            // 4 = 96.
            var arrayPos = i * 12 * MyGOSubscripts;
            for (int colNo = 0; colNo < 12; colNo++)
            {
                // colSub is a class field. Continuing the example, column 5 adds 5 * 4 = 20, so
                // that cell's type code is at 116 + MyGOType.
                colSub = colNo * MyGOSubscripts;
                objectRemoved = false;
                // A type code of -1 marks an empty cell, and the cell's script index is not read.
                if (CurGOArray[(int)(arrayPos + colSub + MyGOType)] > -1)
                {
                    var curObject = CurGOArray[(int)(arrayPos + colSub + MyGOType)];
                    if (curObject == GOPlatformNormal)
                    {
                        // The script index is stored as a float in the cell and cast to int before
                        // it indexes the per-type array.
                        if (PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOSpring)
                    {
                        if (SpringScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            SpringScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOPogoStick)
                    {
                        if (PogoStickScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            PogoStickScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOWings)
                    {
                        if (WingsScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            WingsScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOHelicopter)
                    {
                        // As in the pair scan, a flying helicopter is kept even when it is below
                        // CurBottomYPos.
                        if (HelicopterScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos &&
                            !HelicopterScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isFlying)
                        {
                            HelicopterScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOHaystack)
                    {
                        if (HaystackScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            HaystackScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOHorseCostume)
                    {
                        if (HorseCostumeScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            HorseCostumeScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOGrinder)
                    {
                        if (GrinderScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            GrinderScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOTornado)
                    {
                        if (TornadoScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            TornadoScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOElectricFence)
                    {
                        if (ElectricFenceScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            ElectricFenceScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOGrill)
                    {
                        if (GrillScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            GrillScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOButcher)
                    {
                        if (ButcherScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            ButcherScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOTRex)
                    {
                        if (TRexScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            TRexScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOMeatFactory)
                    {
                        if (MeatFactoryScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            MeatFactoryScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOPlatformBreakable)
                    {
                        // The platform variants again share PlatformScriptArray. Only the type
                        // code stored in the cell separates them.
                        if (PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOPlatformMoving)
                    {
                        if (PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOPlatformDisintegrates)
                    {
                        if (PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    else if (curObject == GOPlatformMovingDisintegrates)
                    {
                        if (PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].myTransform.position.y <= CurBottomYPos)
                        {
                            PlatformScriptArray[(int)CurGOArray[(int)(arrayPos + colSub + MyGOScriptNo)]].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
                            objectRemoved = true;
                        }
                    }
                    if (objectRemoved)
                    {
                        // Sets every subscript of the freed cell to -1, which marks the whole
                        // cell empty, not just its type.
                        for (j = 0; j < MyGOSubscripts; j++)
                        {
                            CurGOArray[(int)(arrayPos + colSub + j)] = -1;
                        }
                    }
                }
            }
        }
        return;
    }
    /// <summary>
    /// Releases every electric fence in the pool, from 0 to MaxElectricFences - 1, whatever its
    /// position. The other reset methods follow the same pattern for their own type, and none of
    /// them change the tracking arrays.
    /// </summary>
    public virtual void resetElectricFences()
    {
        for (int i = 0; i < MaxElectricFences; i++)
        {
            ElectricFenceScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxGrinders grinder instances.
    /// </summary>
    public virtual void resetGrinders()
    {
        for (int i = 0; i < MaxGrinders; i++)
        {
            GrinderScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxGrills grill instances.
    /// </summary>
    public virtual void resetGrills()
    {
        for (int i = 0; i < MaxGrills; i++)
        {
            GrillScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxButchers butcher instances.
    /// </summary>
    public virtual void resetButchers()
    {
        for (int i = 0; i < MaxButchers; i++)
        {
            ButcherScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxTRexs T-Rex instances.
    /// </summary>
    public virtual void resetTRexs()
    {
        for (int i = 0; i < MaxTRexs; i++)
        {
            TRexScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxHaystacks haystack instances.
    /// </summary>
    public virtual void resetHaystacks()
    {
        for (int i = 0; i < MaxHaystacks; i++)
        {
            HaystackScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxHelicopter helicopters, including any that are flying. removeUnseenRows
    /// keeps flying ones, but this method does not check isFlying.
    /// </summary>
    public virtual void resetHelicopter()
    {
        for (int i = 0; i < MaxHelicopter; i++)
        {
            HelicopterScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// A coroutine: it must be started with StartCoroutine. Calling it directly only creates the
    /// iterator, and none of the body runs.
    /// </summary>
    public virtual System.Collections.IEnumerator resetHighScores()
    {
        // Clears the locally stored score table named "SaveBetsy" through HighScoresScript, then
        // resets the in-memory statistics below.
        HighScoresScript.ClearLocalScores("SaveBetsy");
        // Sets every SB* statistics field to zero, including the best and worst records such as
        // SBHighestScore, SBLowestScore and the longest and shortest play times.
        SBTotalDeathsByGrill = 0;
        SBTotalDeathsByGrinder = 0;
        SBTotalDeathsByRoadKill = 0;
        SBTotalDeathsByTornado = 0;
        SBTotalDeathsByElectricFence = 0;
        SBTotalDeathsByButcher = 0;
        SBTotalDeathsByTRex = 0;
        SBTotalDeathsByMeatFactory = 0;
        SBTotalGamesPlayed = 0;
        SBTotalScoreForAllGames = 0;
        SBTotalOverallBounces = 0;
        SBTotalOverallHeight = 0;
        SBTotalOverallSaves = 0;
        SBHighestScore = 0;
        SBMostSavesInOneGame = 0;
        SBLowestScore = 0;
        SBTotalMinutesPlayed = 0;
        SBTotalCowPies = 0;
        SBTotalMoos = 0;
        SBLongestTimePlayed = 0;
        SBShortestTimePlayed = 0;
        SBTotalHelicopters = 0;
        SBTotalWings = 0;
        SBTotalSprings = 0;
        SBTotalPogoSticks = 0;
        SBTotalHaystacks = 0;
        SBTotalHorseCostumes = 0;
        SBTotalHeightOneGame = 0;
        SBTotalBouncesOneGame = 0;
        // Writes the zeroed statistics to PlayerPrefs. Player name, volume, calibration and the
        // auto-submit settings are written again with their current values, so they are kept.
        savePlayerPrefs();
        // Starts closeResetHighScores as its own coroutine, so it runs alongside this one instead
        // of after the wait.
        StartCoroutine_Auto(closeResetHighScores());
        // Waits one second before this coroutine ends. Nothing follows the wait in this method.
        yield return new UnityEngine.WaitForSeconds(1);
    }
    public virtual void resetHorseCostumes()
    {
        for (int i = 0; i < MaxHorseCostumes; i++)
        {
            HorseCostumeScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    public virtual void resetMeatFactorys()
    {
        for (int i = 0; i < MaxMeatFactorys; i++)
        {
            MeatFactoryScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases every pooled object of all fourteen types, one type after another, by calling each
    /// reset method.
    /// </summary>
    public virtual void resetObjects()
    {
        resetPlatforms();
        resetSprings();
        resetPogoSticks();
        resetWings();
        resetHelicopter();
        resetGrills();
        resetButchers();
        resetTRexs();
        resetGrinders();
        resetTornados();
        resetElectricFences();
        resetMeatFactorys();
        resetHaystacks();
        resetHorseCostumes();
        return;
    }
    /// <summary>
    /// Releases all MaxPlatforms platforms. This pool serves all five platform type codes.
    /// </summary>
    public virtual void resetPlatforms()
    {
        for (int i = 0; i < MaxPlatforms; i++)
        {
            PlatformScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxPogoSticks pogo stick instances.
    /// </summary>
    public virtual void resetPogoSticks()
    {
        for (int i = 0; i < MaxPogoSticks; i++)
        {
            PogoStickScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxSprings spring instances.
    /// </summary>
    public virtual void resetSprings()
    {
        for (int i = 0; i < MaxSprings; i++)
        {
            SpringScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxTornados tornado instances.
    /// </summary>
    public virtual void resetTornados()
    {
        for (int i = 0; i < MaxTornados; i++)
        {
            TornadoScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Releases all MaxWings wings instances.
    /// </summary>
    public virtual void resetWings()
    {
        for (int i = 0; i < MaxWings; i++)
        {
            WingsScriptArray[i].isAvailable(-1, -1, true, UnityEngine.Vector3.zero);
        }
        return;
    }
    /// <summary>
    /// Copies the settings and SB* statistics fields into PlayerPrefs, using each field's own name
    /// as its key, with one exception noted below.
    /// </summary>
    public virtual void savePlayerPrefs()
    {
        // Each of these values is stored with SetFloat, so code that reads them back needs
        // GetFloat under the same key.
        UnityEngine.PlayerPrefs.SetFloat("ScoreSubmitAutoMessageShown", ScoreSubmitAutoMessageShown);
        UnityEngine.PlayerPrefs.SetFloat("SoundFXVolume", SoundFXVolume);
        UnityEngine.PlayerPrefs.SetFloat("ScoreSubmitAuto", ScoreSubmitAuto);
        // The only string value. PlayerName is saved under the key "lastPlayerName", not under its
        // own field name.
        UnityEngine.PlayerPrefs.SetString("lastPlayerName", PlayerName);
        UnityEngine.PlayerPrefs.SetFloat("CalibrationAmt", CalibrationAmt);
        // The SB* keys match the field names exactly, so renaming a field without changing its key
        // string here would disconnect it from data already saved.
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByGrill", SBTotalDeathsByGrill);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByButcher", SBTotalDeathsByButcher);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByTRex", SBTotalDeathsByTRex);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByGrinder", SBTotalDeathsByGrinder);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByRoadKill", SBTotalDeathsByRoadKill);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByTornado", SBTotalDeathsByTornado);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByElectricFence", SBTotalDeathsByElectricFence);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalDeathsByMeatFactory", SBTotalDeathsByMeatFactory);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalGamesPlayed", SBTotalGamesPlayed);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalScoreForAllGames", SBTotalScoreForAllGames);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalOverallBounces", SBTotalOverallBounces);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalOverallHeight", SBTotalOverallHeight);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalOverallSaves", SBTotalOverallSaves);
        UnityEngine.PlayerPrefs.SetFloat("SBHighestScore", SBHighestScore);
        UnityEngine.PlayerPrefs.SetFloat("SBMostSavesInOneGame", SBMostSavesInOneGame);
        UnityEngine.PlayerPrefs.SetFloat("SBLowestScore", SBLowestScore);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalMinutesPlayed", SBTotalMinutesPlayed);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalCowPies", SBTotalCowPies);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalMoos", SBTotalMoos);
        UnityEngine.PlayerPrefs.SetFloat("SBLongestTimePlayed", SBLongestTimePlayed);
        UnityEngine.PlayerPrefs.SetFloat("SBShortestTimePlayed", SBShortestTimePlayed);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalHelicopters", SBTotalHelicopters);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalWings", SBTotalWings);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalSprings", SBTotalSprings);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalPogoSticks", SBTotalPogoSticks);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalHaystacks", SBTotalHaystacks);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalHorseCostumes", SBTotalHorseCostumes);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalHeightOneGame", SBTotalHeightOneGame);
        UnityEngine.PlayerPrefs.SetFloat("SBTotalBouncesOneGame", SBTotalBouncesOneGame);
        return;
    }
    /// <summary>
    /// Calls the create method for each of the fourteen object types in a fixed order, starting
    /// with platforms and ending with meat factories.
    /// </summary>
    public virtual void setGameState()
    {
        createPlatforms();
        createSprings();
        createPogoSticks();
        createWings();
        createHelicopters();
        createHaystacks();
        createHorseCostumes();
        createGrinders();
        createTornados();
        createElectricFences();
        createGrills();
        createButchers();
        createTRexs();
        createMeatFactorys();
        return;
    }
    /// <summary>
    /// Calls setDoesNotBounce on each pooled platform whose noBouncePlatform flag is set, and
    /// leaves the others as they are.
    /// </summary>
    public virtual void setPlatformsToNoBounce()
    {
        for (int i = 0; i < MaxPlatforms; i++)
        {
            if (PlatformScriptArray[i].noBouncePlatform)
            {
                PlatformScriptArray[i].setDoesNotBounce();
            }
        }
        return;
    }
    /// <summary>
    /// Chooses a material for each platform in a six-slot row from which neighbouring slots are
    /// filled. Each entry of PlatformNos is a PlatformScriptArray index, or -1 for an empty slot,
    /// and the array needs at least six entries. Breakable platforms, empty slots, and every slot
    /// when showInfo is false are left unchanged.
    /// </summary>
    public virtual void setPlatformTypesForRow(float[] PlatformNos, bool showInfo)
    {
        float i = default(float);
        // The row always has six slots. Slot 0 only checks its right neighbour and slot 5 only its
        // left, so no index outside 0..5 is read.
        for (int k = 0; k < 6; k++)
        {
            // Skips empty slots and breakable platforms before any neighbour is examined.
            if (PlatformNos[k] > -1 && !PlatformScriptArray[(int)PlatformNos[k]].isBreakable)
            {
                if (showInfo)
                {
                    switch (k)
                    {
                        // Leftmost slot. With a platform to its right it gets material 2 or 4; on
                        // its own it gets 5 or 6.
                        case 0:
                            if (PlatformNos[k + 1] > -1)
                            {
                                // With integer arguments, UnityEngine.Random.Range leaves out the
                                // upper bound, so Range(1, 3) returns 1 or 2. That gives a 50/50
                                // choice between the two materials.
                                i = UnityEngine.Random.Range(1, 3);
                                if (i == 1)
                                {
                                    PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(2);
                                }
                                else
                                {
                                    PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(4);
                                }
                            }
                            else
                            {
                                // Range(5, 7) returns 5 or 6, which is passed straight to
                                // setPlatformMaterial as the material number for a platform with
                                // no neighbours.
                                i = UnityEngine.Random.Range(5, 7);
                                PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(i);
                            }
                            break;
                        // Rightmost slot, the mirror of slot 0. With a platform to its left it
                        // gets material 1 or 3; on its own it gets 5 or 6.
                        case 5:
                            if (PlatformNos[k - 1] > -1)
                            {
                                i = UnityEngine.Random.Range(1, 3);
                                if (i == 1)
                                {
                                    PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(1);
                                }
                                else
                                {
                                    PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(3);
                                }
                            }
                            else
                            {
                                i = UnityEngine.Random.Range(5, 7);
                                PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(i);
                            }
                            break;
                        default:
                            // A middle slot with platforms on both sides gets a material from 7 to
                            // 10, since Range(7, 11) leaves out 11.
                            if (PlatformNos[k - 1] > -1 && PlatformNos[k + 1] > -1)
                            {
                                i = UnityEngine.Random.Range(7, 11);
                                PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(i);
                            }
                            else
                            {
                                // Only a left neighbour: the same 1-or-3 choice as slot 5. For
                                // example, PlatformNos [4, 9, -1, ...] gives slot 1 material 1 or
                                // 3.
                                if (PlatformNos[k - 1] > -1 && PlatformNos[k + 1] == -1)
                                {
                                    i = UnityEngine.Random.Range(1, 3);
                                    if (i == 1)
                                    {
                                        PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(1);
                                    }
                                    else
                                    {
                                        PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(3);
                                    }
                                }
                                else
                                {
                                    // Only a right neighbour: the same 2-or-4 choice as slot 0.
                                    if (PlatformNos[k - 1] == -1 && PlatformNos[k + 1] > -1)
                                    {
                                        i = UnityEngine.Random.Range(1, 3);
                                        if (i == 1)
                                        {
                                            PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(2);
                                        }
                                        else
                                        {
                                            PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(4);
                                        }
                                    }
                                    else
                                    {
                                        // Reached when neither neighbour holds a platform, so the
                                        // slot gets the stand-alone material 5 or 6.
                                        i = UnityEngine.Random.Range(5, 7);
                                        PlatformScriptArray[(int)PlatformNos[k]].setPlatformMaterial(i);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
        return;
    }
    /// <summary>
    /// Goes through every GUIText in the scene, changes fonts on wider screens, and gives each text
    /// its own white copy of its material.
    /// </summary>
    public virtual void setTextFieldSizeAndMaterials()
    {
        UnityEngine.Color theColor = default(UnityEngine.Color);
        UnityEngine.Material curMaterial = default(UnityEngine.Material);
        // FindObjectsOfType returns only active objects, so GUIText objects that are inactive at
        // this moment are not processed.
        var objects = (UnityEngine.GUIText[])UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GUIText));
        for (int i = 0; i < objects.Length; i++)
        {
            theColor = UnityEngine.Color.white;
            // Fonts change only when screenWidth is over 320. At 320 or below, each text keeps the
            // font it already has.
            if (screenWidth > 320)
            {
                // Fonts are matched by asset name and replaced with the ArialBlack24 and
                // ArialBlack36 fields of the same name.
                if (objects[i].font.name == "ArialBlack24")
                {
                    objects[i].font = ArialBlack24;
                }
                if (objects[i].font.name == "ArialBlack36")
                {
                    objects[i].font = ArialBlack36;
                }
                // These three named texts get ArialBlack24 whatever font they had, and this check
                // runs after the name-based swaps above.
                if (objects[i].name == "ResetText1" || objects[i].name == "ResetText2" ||
                    objects[i].name == "NameLabelText")
                {
                    objects[i].font = ArialBlack24;
                }
            }
            // Each text gets a new material instance, so the colour set next applies only to this
            // text and not to a material shared with others.
            curMaterial = UnityEngine.Object.Instantiate(objects[i].material, gameObject.transform.position, gameObject.transform.rotation) as UnityEngine.Material;
            // theColor is set to white at the start of each pass, so every text ends up with a
            // white "_Color".
            curMaterial.SetColor("_Color", theColor);
            objects[i].material = curMaterial;
        }
        return;
    }
}

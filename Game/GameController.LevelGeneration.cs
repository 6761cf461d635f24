/*
 * Generates level layout data one block of rows at a time, and also hands out pooled objects and
 * turns touches into button presses. generateGameObjectsArray writes into one half of ObjAry per
 * call, switching halves each time. Each object is a 12-slot record holding type, X/Y/Z position,
 * column and row. Within a row, the method can place normal, breakable or disintegrating platforms
 * and pickups above them, or hand the rest of the row to addLevelFromArray for a prebuilt level.
 * Row counters, per-pickup last rows and level order counters are fields, so each block continues
 * the state left by the one before. The getNextAvailable methods claim pool slots by clearing an
 * availability flag, and the hit methods test touch positions against screen areas.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Fills the half of ObjAry not written last time with MaxObjectRowsPerArray rows, each handled
    /// as six column pairs. A row can stay empty, get the fixed three platforms of row 3, or hand
    /// over to addLevelFromArray for a calibration, opening or ordered prebuilt level. Otherwise it
    /// gets random platforms with optional pickups. CurRowPos and CurColPos are fields that persist
    /// between calls, so positions continue upward from the previous block. Each object takes 12
    /// slots from curArrayEntry, with its fields at the MyGO offsets.
    /// </summary>
    public virtual void generateGameObjectsArray()
    {
        // holdColPos is the column pair (0 to 5) that must get a platform when a row is forced.
        // rowAdjust is the zero-based layout index taken from a level order table.
        int holdColPos = 0, rowAdjust = 0;

        createPlatform = false;
        curColumnUsed = false;
        objFound = false;
        objectFoundOnRowBelow = false;
        firstPlatformPosX = -1;
        curArrayEntry = 0;
        // Only the half not read last time is cleared, to -1, and then written. When the indicator
        // is 1, slots from the middle onward are cleared, writing starts at the middle and the
        // indicator becomes 2, so the next call clears and writes the first half.
        if (ObjectArrayLoadIndicator == 1)
        {
            curArrayEntry = ObjAry.Length / 2;
            for (int s = ObjAry.Length / 2; s < ObjAry.Length; s++)
            {
                ObjAry[s] = -1;
            }

            ObjectArrayLoadIndicator = 2;
        }
        else
        {
            curArrayEntry = 0;
            for (int i = 0; i < ObjAry.Length / 2; i++)
            {
                ObjAry[i] = -1;
            }

            ObjectArrayLoadIndicator = 1;
        }

        // Integer Random.Range excludes its upper bound, so the start rows are 20 to 28 and 65 to
        // 73. They are compared with i, the row index within this block, not with
        // TotalRowsForGame.
        level1StartRow = UnityEngine.Random.Range(20, 29);
        level2StartRow = UnityEngine.Random.Range(65, 74);
        holdLevelNo = 0;
        levelGeneratedForArray = false;
        // TotalRowsForGame counts rows across all blocks and drives the row-number rules below.
        // HoldLastRow and LastRowUsedForGroup also carry over between calls.
        for (int i = 0; i < MaxObjectRowsPerArray; i++)
        {
            rowSub = i * (12 * MyGOSubscripts);
            TotalRowsForGame++;
            // Each pass uses up two j values: the loop step plus one extra increment, made either
            // at the bottom or when a pickup is placed. So j / 2 runs from 0 to 5, and CurColPos
            // moves by ColStep six times per row.
            for (int j = 0; j < 12; j++)
            {
                colSub = j * MyGOSubscripts;
                curColumnUsed = false;
                hasObjectOnPlatform = false;
                objectFoundOnRowBelow = false;
                // A row is forced to get a platform when the last row with a normal platform
                // (HoldLastRow) is more than two row steps below, or on block rows 0 and 49. The
                // column comes from Range(1, 7) - 1, which gives 0 to 5. Fragile platforms do not
                // update HoldLastRow, so a row holding only those does not prevent forcing.
                if (!createPlatform)
                {
                    if ((CurRowPos - HoldLastRow) > (RowStep * 2) || i == 0 || i == 49)
                    {
                        holdColPos = UnityEngine.Random.Range(1, 7) - 1;
                        createPlatform = true;
                    }
                }

                // Per-pair reset. An empty randomLevel and a nextLevelType of -1 mean that no
                // prebuilt level has been chosen for this pair.
                randomLevel = string.Empty;
                levelString = string.Empty;
                breakablePlatform = false;
                nextLevelOffset = 0;
                nextLevelType = -1;
                addProtection = false;
                // Runs at most once per call, since levelGeneratedForArray is then set. It inserts
                // calibration layout 0 as a tornado level without protection. addLevelFromArray
                // returns the row index the outer loop continues from. Because TotalRowsForGame is
                // then set to 25, the rules for rows below 3, row 3 and row 7 no longer match in
                // later rows.
                if ((calibratingPlayer == true) && (levelGeneratedForArray == false))
                {
                    nextLevelType = GOTornado;
                    nextLevelOffset = TornadoPlatformOffset;
                    myFloatArray = (float[]) calibrationLevelsArray[0].ToBuiltin(typeof (float));
                    i = (int) addLevelFromArray(myFloatArray, i, HoldLastRow, nextLevelType, nextLevelOffset, false);
                    curColumnUsed = true;
                    LastRowUsedForGroup = TotalRowsForGame;
                    TotalRowsForGame = 25;
                    levelGeneratedForArray = true;
                    break;
                }

                // Rows numbered below 3 are left empty; the break skips every column, and only the
                // end-of-row step runs.
                if (TotalRowsForGame < 3)
                {
                    break;
                }

                // From row 7 on, the roll Range(1, 6) == 1 gives each column pair a 1-in-5 chance
                // of a platform.
                if (TotalRowsForGame == 7)
                {
                    PlatformRandomRangeHigh = 6;
                }

                // Row 3 gets exactly three normal platforms, one in each column band: 0-1, 2-3 and
                // 4-5. For example, rolls of 1, 2 and 5 place them at ColStartPos plus 1, 2 and 5
                // ColSteps. The middle X is kept in firstPlatformPosX. Setting HoldLastRow to this
                // row keeps the next row from being forced unless it is block row 0 or 49.
                if (TotalRowsForGame == 3)
                {
                    column = UnityEngine.Random.Range(0, 2);
                    ObjAry[(int) (curArrayEntry + MyGOType)] = GOPlatformNormal;
                    ObjAry[(int) (curArrayEntry + MyGOObjPosY)] = CurRowPos;
                    ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = ColStartPos + (ColStep * column);
                    ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                    ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                    ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                    curArrayEntry = curArrayEntry + 12;
                    column = UnityEngine.Random.Range(2, 4);
                    firstPlatformPosX = ColStartPos + (ColStep * column);
                    ObjAry[(int) (curArrayEntry + MyGOType)] = GOPlatformNormal;
                    ObjAry[(int) (curArrayEntry + MyGOObjPosY)] = CurRowPos;
                    ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = ColStartPos + (ColStep * column);
                    ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                    ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                    ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                    curArrayEntry = curArrayEntry + 12;
                    column = UnityEngine.Random.Range(4, 6);
                    ObjAry[(int) (curArrayEntry + MyGOType)] = GOPlatformNormal;
                    ObjAry[(int) (curArrayEntry + MyGOObjPosY)] = CurRowPos;
                    ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = ColStartPos + (ColStep * column);
                    ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                    ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                    ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                    curArrayEntry = curArrayEntry + 12;
                    curColumnUsed = true;
                    HoldLastRow = CurRowPos;
                    break;
                }

                generatePrebuiltLevel = false;

                if (generatePrebuiltLevel == false)
                {
                    // Prebuilt levels start only on the two random block rows. The first two such
                    // rows in a game become the opening hazard levels. After showStartLevels
                    // reaches "finished", each start row uses the ordered level selection in the
                    // else branch.
                    if (level1StartRow == i || level2StartRow == i)
                    {
                        if (showStartLevels != "finished")
                        {
                            // Picks opening layout 1 to 4. The while loop redraws until the value
                            // differs from the last opening layout used in this call; holdLevelNo
                            // is reset to 0 at the top of each call.
                            if (holdLevelNo > 0)
                            {
                                int rand;
                                rand = UnityEngine.Random.Range(1, 5);
                                while (holdLevelNo == rand)
                                {
                                    rand = UnityEngine.Random.Range(1, 5);
                                }

                                holdLevelNo = rand;
                            }

                            else
                            {
                                holdLevelNo = UnityEngine.Random.Range(1, 5);
                            }

                            // First opening level: r from 1 to 4 picks grinder, grill, butcher or
                            // trex with no protection. The choice is stored in showStartLevels so
                            // the next start row can pick a fixed successor. The grinder case
                            // replaces holdLevelNo with a fresh draw of 1 to 4.
                            if (showStartLevels == string.Empty)
                            {
                                addProtection = false;
                                int r;
                                r = UnityEngine.Random.Range(1, 5);
                                if (r == 1)
                                {
                                    nextLevelType = GOGrinder;
                                    nextLevelOffset = GrinderPlatformOffset;


                                    holdLevelNo = UnityEngine.Random.Range(1, 5);
                                    randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                    showStartLevels = "grinder";
                                }

                                else if (r == 2)
                                {
                                    nextLevelType = GOGrill;
                                    nextLevelOffset = GrillPlatformOffset;


                                    randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                    showStartLevels = "grill";
                                }
                                else if (r == 3)
                                {
                                    nextLevelType = GOButcher;
                                    nextLevelOffset = ButcherPlatformOffset;


                                    randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                    showStartLevels = "butcher";
                                }
                                else
                                {
                                    nextLevelType = GOTRex;
                                    nextLevelOffset = TRexPlatformOffset;


                                    randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                    showStartLevels = "trex";
                                }
                            }

                            else if (showStartLevels == "grill")
                            {
                                // Second opening level: grill is followed by grinder, grinder by
                                // butcher, butcher by trex and trex by grill. This way the two
                                // openings show different hazards. The second one gets protection,
                                // and the openings are marked "finished".
                                nextLevelType = GOGrinder;
                                nextLevelOffset = GrinderPlatformOffset;
                                randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                showStartLevels = "finished";
                                addProtection = true;
                            }

                            else if (showStartLevels == "grinder")
                            {
                                nextLevelType = GOButcher;
                                nextLevelOffset = ButcherPlatformOffset;

                                randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                showStartLevels = "finished";
                                addProtection = true;
                            }

                            else if (showStartLevels == "butcher")
                            {
                                nextLevelType = GOTRex;
                                nextLevelOffset = TRexPlatformOffset;

                                randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                showStartLevels = "finished";
                                addProtection = true;
                            }

                            else if (showStartLevels == "trex")
                            {
                                nextLevelType = GOGrill;
                                nextLevelOffset = GrillPlatformOffset;

                                randomLevel = "BeginningHazardLevel" + holdLevelNo;
                                showStartLevels = "finished";
                                addProtection = true;
                            }


                            // holdLevelNo 1 to 4 indexes beginningLevelsArray at 0 to 3, and the
                            // entry is converted to float[]. The break ends the row after
                            // addLevelFromArray has written the layout and returned the row index
                            // to continue from.
                            myFloatArray = (float[]) beginningLevelsArray[(int) (holdLevelNo - 1)].ToBuiltin(typeof (float));
                            i = (int) addLevelFromArray(myFloatArray, i, HoldLastRow, nextLevelType, nextLevelOffset, addProtection);
                            curColumnUsed = true;
                            LastRowUsedForGroup = TotalRowsForGame;
                            break;
                        }

                        else
                        {
                            // Layout bands depend on TotalHeight. Up to 900 the number is 1 to 5.
                            // Above 900 and up to 1800 it is 6 to 10 two times in three, and
                            // otherwise 1 to 10. Above 1800, heightRoll 1 to 21 splits into
                            // thirds: 1-7 gives 1 to 15, 8-14 gives 6 to 15, and 15-21 gives 11 to
                            // 15, since the upper bound is excluded.
                            randomLevel = string.Empty;
                            levelTopNo = 6;
                            levelBottomNo = 1;
                            addProtection = true;

                            if (TotalHeight > 900 && TotalHeight <= 1800)
                            {
                                levelTopNo = 11;
                                if (UnityEngine.Random.Range(1, 4) > 1)
                                {
                                    levelBottomNo = 6;
                                }
                            }

                            if (TotalHeight > 1800)
                            {
                                levelTopNo = 16;
                                int heightRoll = UnityEngine.Random.Range(1, 22);
                                if (heightRoll >= 8 && heightRoll <= 14)
                                {
                                    levelBottomNo = 6;
                                }

                                if (heightRoll > 14)
                                {
                                    levelBottomNo = 11;
                                }
                            }

                            // levelTypesToDisplayArray is read in sequence through
                            // nextLevelSubscript; an index past its end restarts at 0.
                            if (nextLevelSubscript >= levelTypesToDisplayArray.Length)
                            {
                                nextLevelSubscript = 0;
                            }

                            // Type 7 maps to category 1 (platform order tables) and type 3 to
                            // category 2 (meat factory, drawn separately). Every other type maps
                            // to category 3 (hazard order tables).
                            float curLevelCat;
                            curLevelCat = 0;
                            if (levelTypesToDisplayArray[(int) nextLevelSubscript] == 7)
                            {
                                curLevelCat = 1;
                            }

                            else if (levelTypesToDisplayArray[(int) nextLevelSubscript] == 3)
                            {
                                curLevelCat = 2;
                            }

                            else
                            {
                                curLevelCat = 3;
                            }

                            // For categories 1 and 3 this number only selects a band: 1-5, 6-10 or
                            // 11-15. Each band has its own order table and counter.
                            randomLevelNo = UnityEngine.Random.Range(levelBottomNo, levelTopNo);

                            // Each band counter advances before it is read and wraps to 0 at the
                            // end of its table, so each band cycles through its own order. Adding
                            // 0, 5 or 10 turns the table entry into an index over the whole hazard
                            // list. Example: roll 8 selects band 2; if hazLevCtr2 becomes 2 and
                            // the table holds 3 there, rowAdjust is 8, giving "HazardLevel8" and
                            // hazardLevelsArray[8].
                            if (curLevelCat == 3)
                            {
                                //hazard level reached
                                if (randomLevelNo < 6)
                                {
                                    hazLevCtr1++;

                                    if (hazLevCtr1 >= hazardLevelOrderArray1.Length)
                                    {
                                        hazLevCtr1 = 0;
                                    }

                                    rowAdjust = (int) hazardLevelOrderArray1[(int) hazLevCtr1];

                                }

                                else if (randomLevelNo < 11)
                                {
                                    hazLevCtr2++;
                                    if (hazLevCtr2 >= hazardLevelOrderArray2.Length)
                                    {
                                        hazLevCtr2 = 0;
                                    }

                                    rowAdjust = (int) (hazardLevelOrderArray2[(int) hazLevCtr2] + 5);
                                }

                                else
                                {
                                    hazLevCtr3++;
                                    if (hazLevCtr3 >= hazardLevelOrderArray3.Length)
                                    {
                                        hazLevCtr3 = 0;
                                    }

                                    rowAdjust = (int) (hazardLevelOrderArray3[(int) hazLevCtr3] + 10);

                                }
                                // The layout is the one the band's order table gives (1-based).
                                randomLevelNo = rowAdjust + 1;
                            }


                            // Platform levels follow the same band scheme with their own three
                            // tables and counters, so the platform sequence advances independently
                            // of the hazard sequence.
                            if (curLevelCat == 1)
                            {
                                //platform level reached
                                if (randomLevelNo < 6)
                                {
                                    platLevCtr1++;

                                    if (platLevCtr1 >= platformLevelOrderArray1.Length)
                                    {
                                        platLevCtr1 = 0;
                                    }

                                    rowAdjust = (int) platformLevelOrderArray1[(int) platLevCtr1];

                                }

                                else if (randomLevelNo < 11)
                                {
                                    platLevCtr2++;
                                    if (platLevCtr2 >= platformLevelOrderArray2.Length)
                                    {
                                        platLevCtr2 = 0;
                                    }

                                    rowAdjust = (int) (platformLevelOrderArray2[(int) platLevCtr2] + 5);
                                }

                                else
                                {
                                    platLevCtr3++;
                                    if (platLevCtr3 >= platformLevelOrderArray3.Length)
                                    {
                                        platLevCtr3 = 0;
                                    }

                                    rowAdjust = (int) (platformLevelOrderArray3[(int) platLevCtr3] + 10);

                                }
                                randomLevelNo = rowAdjust + 1;
                            }

                            noLoopCtr = 0;

                            // The type picks the hazard object and its Y offset; every hazard type
                            // uses "HazardLevel" + rowAdjust. Meat factory ignores the bands and
                            // draws layout 1 to 4. Moving platforms keep the nextLevelOffset of 0
                            // set at the start of the pair. Any other type leaves randomLevel
                            // empty, so this pair goes on to ordinary platform generation.
                            float curLevelType;
                            curLevelType = levelTypesToDisplayArray[(int) nextLevelSubscript];

                            if (curLevelType == 2)
                            {
                                nextLevelType = GOGrill;
                                nextLevelOffset = GrillPlatformOffset;
                                randomLevel = "HazardLevel" + rowAdjust;

                            }

                            else if (curLevelType == 8)
                            {
                                nextLevelType = GOButcher;
                                nextLevelOffset = ButcherPlatformOffset;
                                randomLevel = "HazardLevel" + rowAdjust;
                            }

                            else if (curLevelType == 9)
                            {
                                nextLevelType = GOTRex;
                                nextLevelOffset = TRexPlatformOffset;
                                randomLevel = "HazardLevel" + rowAdjust;
                            }

                            else if (curLevelType == 1)
                            {
                                nextLevelType = GOGrinder;
                                nextLevelOffset = GrinderPlatformOffset;
                                randomLevel = "HazardLevel" + rowAdjust;
                            }

                            else if (curLevelType == 5)
                            {
                                nextLevelType = GOElectricFence;
                                nextLevelOffset = ElectricFencePlatformOffset;
                                randomLevel = "HazardLevel" + rowAdjust;
                            }

                             else if (curLevelType == 6)
                            {
                                nextLevelType = GOTornado;
                                nextLevelOffset = TornadoPlatformOffset;
                                randomLevel = "HazardLevel" + rowAdjust;
                            }

                            else if (curLevelType == 3)
                            {
                                nextLevelType = GOMeatFactory;
                                nextLevelOffset = MeatFactoryPlatformOffset;
                                randomLevelNo = UnityEngine.Random.Range(1, 5);

                                randomLevel = "MeatFactoryLevel" + randomLevelNo;

                            }

                            else if (curLevelType == 7)
                            {
                                nextLevelType = GOPlatformMoving ;
                                randomLevel = "PlatformsLevel" + rowAdjust;
                                
                            }


                            // Once the sequence position reaches levelTypesForArray,
                            // setupLevelsArray is called and the sequence restarts at 0.
                            nextLevelSubscript++;
                            if (levelTypesForArray <= nextLevelSubscript)
                            {
                                setupLevelsArray();
                                nextLevelSubscript = 0;
                            }

                            // A non-empty name means a level was chosen. The layout number is
                            // 1-based; if it exceeds the length of the matching layout array, it
                            // falls back to layout 1 rather than indexing past the end.
                            if (randomLevel.Length > 1)
                            {
                                if (nextLevelType == GOPlatformMoving)
                                {
                                    if (randomLevelNo > platformLevelsArray.Length)
                                    {
                                        randomLevelNo = 1;
                                    }

                                    myFloatArray = (float[]) platformLevelsArray[(int) (randomLevelNo - 1)].ToBuiltin(typeof (float));
                                }

                                else if (nextLevelType == GOMeatFactory)
                                {
                                    if (randomLevelNo > meatFactoryLevelsArray.Length)
                                    {
                                        randomLevelNo = 1;
                                    }

                                    myFloatArray = (float[]) meatFactoryLevelsArray[(int) (randomLevelNo - 1)].ToBuiltin(typeof (float));
                                }

                                else
                                {
                                    if (randomLevelNo > hazardLevelsArray.Length)
                                    {
                                        randomLevelNo = 1;
                                    }

                                    myFloatArray = (float[]) hazardLevelsArray[(int) (randomLevelNo - 1)].ToBuiltin(typeof (float));
                                }


                                // Ordered levels are always added with protection. The break hands
                                // the rest of the row to the end-of-row step.
                                i = (int) addLevelFromArray(myFloatArray, i, HoldLastRow, nextLevelType, nextLevelOffset, true);
                                curColumnUsed = true;
                                LastRowUsedForGroup = TotalRowsForGame;
                                break;
                            }
                        }
                    }
                }
               
                    // LastFlyingObjectVector holds the row (x) and column pair (y) of the last
                    // pickup. A platform is blocked in the same column pair of the next row,
                    // unless this row is forced.
                    DoNotCreatePlatform = false;
                    if (createPlatform == false && LastFlyingObjectVector.x == (TotalRowsForGame - 1) &&
                        LastFlyingObjectVector.y == (j / 2))
                    {
                        DoNotCreatePlatform = true;
                    }


             
                    // A platform is placed either on the random roll, with a chance of 1 in
                    // PlatformRandomRangeHigh - 1, or because this is the forced column. The roll
                    // is drawn even when the column is forced.
                    if (UnityEngine.Random.Range(1, PlatformRandomRangeHigh) == 1 ||
                        (createPlatform == true && holdColPos == (j / 2)))
                    {
                        if (curColumnUsed == false && DoNotCreatePlatform == false)
                        {
                            // After row 15, one platform in nine is fragile: a third of those
                            // disintegrate and the rest are breakable. Fragile platforms leave
                            // HoldLastRow unchanged, and breakablePlatform keeps pickups off them.
                            if (UnityEngine.Random.Range(1, 10) == 1 && TotalRowsForGame > 15)
                            {
                                curColumnUsed = true;
                                if (UnityEngine.Random.Range(1, 4) == 1)
                                {
                                    ObjAry[(int) (curArrayEntry + MyGOType)] = GOPlatformDisintegrates;
                                }

                                else
                                {
                                    ObjAry[(int) (curArrayEntry + MyGOType)] = GOPlatformBreakable;
                                }

                                ObjAry[(int) (curArrayEntry + MyGOObjPosY)] = CurRowPos;
                                ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = CurColPos;
                                ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                                ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                                ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                                curArrayEntry = curArrayEntry + 12;
                                breakablePlatform = true;

                            }

                            else
                            {
                                // A normal platform records its Y in HoldLastRow, which the gap
                                // check at the start of each pair uses.
                                HoldLastRow = CurRowPos;
                                ObjAry[(int) (curArrayEntry + MyGOType)] = GOPlatformNormal;
                                ObjAry[(int) (curArrayEntry + MyGOObjPosY)] = CurRowPos;
                                ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = CurColPos;
                                ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                                ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                                ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                                curArrayEntry = curArrayEntry + 12;
                                curColumnUsed = true;
                            }

                            // Pickups appear only after row 80, only on normal platforms, and only
                            // more than 25 rows after the last pickup of any kind. The tries run
                            // in order, each needing its own roll and spacing: helicopter 1/14
                            // (more than 110 rows since the last one, row above 300), wings 1/9
                            // (more than 70, row above 150), pogo stick 1/7 (more than 30), spring
                            // 1/4 (more than 30). For example, at row 200 the helicopter fails,
                            // and wings pass spacing if the last wings were at row 120.
                            if (TotalRowsForGame > 80)
                            {
                                if (breakablePlatform == false)
                                {
                                    if (!(TotalRowsForGame - LastFlyingRow <= 25))
                                    {
                                        if (UnityEngine.Random.Range(1, 15) == 1 &&
                                            !(TotalRowsForGame - lastHelicopterRow <= 110) &&
                                            !(TotalRowsForGame <= 300))
                                        {
                                            // The pickup takes the next 12-slot record at the
                                            // platform's X and column, raised by its own Y offset.
                                            // Its row and column feed the blocking rule above. The
                                            // j++ here replaces the one at the bottom, which
                                            // hasObjectOnPlatform skips, so the pair still uses
                                            // two j values.
                                            ObjAry[(int) (curArrayEntry + MyGOType)] = GOHelicopter;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosY)] =
                                                CurRowPos + HelicopterPlatformOffset;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = CurColPos;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                                            ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                                            ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                                            LastFlyingObjectVector.x = TotalRowsForGame;
                                            LastFlyingObjectVector.y = ObjAry[(int) (curArrayEntry + MyGOColumn)];
                                            curArrayEntry = curArrayEntry + 12;
                                            lastHelicopterRow = TotalRowsForGame;
                                            LastFlyingRow = TotalRowsForGame;
                                            hasObjectOnPlatform = true;
                                            j++;
                                        }

                                        else if (UnityEngine.Random.Range(1, 10) == 1 &&
                                                 !(TotalRowsForGame - lastWingsRow <= 70) &&
                                                 !(TotalRowsForGame <= 150))
                                        {
                                            // Same record layout as the helicopter. lastWingsRow
                                            // sets the spacing for the next wings, and
                                            // LastFlyingRow sets the spacing for any pickup.
                                            ObjAry[(int) (curArrayEntry + MyGOType)] = GOWings;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosY)] =
                                                CurRowPos + WingsPlatformOffset;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = CurColPos;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                                            ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                                            ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                                            LastFlyingObjectVector.x = TotalRowsForGame;
                                            LastFlyingObjectVector.y = ObjAry[(int) (curArrayEntry + MyGOColumn)];
                                            curArrayEntry = curArrayEntry + 12;
                                            lastWingsRow = TotalRowsForGame;
                                            LastFlyingRow = TotalRowsForGame;
                                            hasObjectOnPlatform = true;
                                            j++;
                                        }

                                        else if (UnityEngine.Random.Range(1, 8) == 1 &&
                                                 !(TotalRowsForGame - lastPogoStickRow <= 30))
                                        {
                                            // Same record layout as the helicopter, tracked by
                                            // lastPogoStickRow and LastFlyingRow.
                                            ObjAry[(int) (curArrayEntry + MyGOType)] = GOPogoStick;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosY)] =
                                                CurRowPos + PogoStickPlatformOffset;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = CurColPos;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                                            ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                                            ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                                            LastFlyingObjectVector.x = TotalRowsForGame;
                                            LastFlyingObjectVector.y = ObjAry[(int) (curArrayEntry + MyGOColumn)];
                                            curArrayEntry = curArrayEntry + 12;
                                            lastPogoStickRow = TotalRowsForGame;
                                            LastFlyingRow = TotalRowsForGame;
                                            hasObjectOnPlatform = true;
                                            j++;
                                        }

                                        else if (UnityEngine.Random.Range(1, 5) == 1 &&
                                                 !(TotalRowsForGame - lastSpringRow <= 30))
                                        {
                                            // Same record layout as the helicopter, tracked by
                                            // lastSpringRow and LastFlyingRow.
                                            ObjAry[(int) (curArrayEntry + MyGOType)] = GOSpring;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosY)] =
                                                CurRowPos + SpringPlatformOffset;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosX)] = CurColPos;
                                            ObjAry[(int) (curArrayEntry + MyGOObjPosZ)] = 0;
                                            ObjAry[(int) (curArrayEntry + MyGOColumn)] = j / 2;
                                            ObjAry[(int) (curArrayEntry + MyGORow)] = TotalRowsForGame;
                                            LastFlyingObjectVector.x = TotalRowsForGame;
                                            LastFlyingObjectVector.y = ObjAry[(int) (curArrayEntry + MyGOColumn)];
                                            curArrayEntry = curArrayEntry + 12;
                                            lastSpringRow = TotalRowsForGame;
                                            LastFlyingRow = TotalRowsForGame;
                                            hasObjectOnPlatform = true;
                                            j++;
                                        }


                                    }
                                }
                            }
                        }
                    }
                

                // objFound notes that the row holds at least one object; it is cleared at the end
                // of each row.
                if (curColumnUsed == true)
                {
                    objFound = true;
                }

                // Second j step of the pair, skipped when a pickup has already taken it.
                if (hasObjectOnPlatform == false)
                {
                    j++;
                }

                CurColPos = CurColPos + ColStep;
            }

            // Rows ended by a break also pass through here: the forced flag is cleared, Y moves up
            // one RowStep and X returns to the first column.
            createPlatform = false;
            objFound = false;
            CurRowPos = CurRowPos + RowStep;
            CurColPos = ColStartPos;
        }

        // checkForDifficultyChange runs once after each completed block.
        ObjectArrayCtr++;
        checkForDifficultyChange();
    }

    /// <summary>
    /// Shows the next message split across two cutscene text lines. A cycle starts with MESSAGE1
    /// (counter -1), then shows MESSAGE(n + 1) for each n in cowFactsArray. When the array is
    /// exhausted, the counter returns to -1 and setupCowFactsOrder is called. For example, with {2,
    /// 0} the order is MESSAGE1, MESSAGE3, MESSAGE1, then a new cycle.
    /// </summary>
    public virtual void getCowFact()
    {
        string holdMessage = null;
        if (cowFactCtr == -1)
        {
            holdMessage = Language.Get("MESSAGE1");
            cowFactCtr = 0;
        }

        else
        {
            holdMessage = Language.Get("MESSAGE" + (cowFactsArray[(int) cowFactCtr] + 1));
            cowFactCtr++;
            if (cowFactCtr >= cowFactsArray.Length)
            {
                cowFactCtr = -1;
                setupCowFactsOrder();
            }
        }

        // Both halves are used, so splitStringInTwo must return at least two entries.
        string[] cowFacts = splitStringInTwo(holdMessage);

        CutsceneText1.text = cowFacts[0];
        CutsceneText2.text = cowFacts[1];
    }

    /// <summary>
    /// Round-robin search that starts one slot past the last one handed out, wraps at MaxPlatforms
    /// and checks each slot at most once. For example, with MaxPlatforms 4 and NextPlatformNo 3,
    /// the checks run 0, 1, 2, 3. The first free slot is claimed by clearing its flag and returned
    /// as a float; -1 means every slot is taken.
    /// </summary>
    public virtual float getNextAvailablePlatform()
    {
        NextPlatformNo++;
        if (NextPlatformNo >= MaxPlatforms)
        {
            NextPlatformNo = 0;
        }

        float returnSub;
        //check if the platform is available

        for (int i = 0; i < MaxPlatforms; i++)
        {
            if (PlatformScriptArray[(int) NextPlatformNo].platformIsAvailable == true)
            {
                PlatformScriptArray[(int) NextPlatformNo].platformIsAvailable = false;
                returnSub = NextPlatformNo;
                return returnSub;
            }

            NextPlatformNo++;
            if (NextPlatformNo >= MaxPlatforms)
            {
                NextPlatformNo = 0;
            }
        }

        returnSub = -1;
        return returnSub;
    }

    /// <summary>
    /// Scans from index 0 and claims the lowest free spring by clearing its flag, returning -1 if
    /// none is free. A claimed slot stays taken until its flag is set back to true elsewhere.
    /// </summary>
    public virtual int getNextAvailableSpring()
    {
        for (int i = 0; i < MaxSprings; i++)
        {
            if (SpringScriptArray[i].springIsAvailable == true)
            {
                SpringScriptArray[i].springIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim as the spring pool, over the pogo sticks.
    /// </summary>
    public virtual int getNextAvailablePogoStick()
    {
        for (int i = 0; i < MaxPogoSticks; i++)
        {
            if (PogoStickScriptArray[i].pogoStickIsAvailable == true)
            {
                PogoStickScriptArray[i].pogoStickIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the wings pool.
    /// </summary>
    public virtual int getNextAvailableWings()
    {
        for (int i = 0; i < MaxWings; i++)
        {
            if (WingsScriptArray[i].WingsIsAvailable == true)
            {
                WingsScriptArray[i].WingsIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the helicopter pool.
    /// </summary>
    public virtual int getNextAvailableHelicopter()
    {
        for (int i = 0; i < MaxHelicopter; i++)
        {
            if (HelicopterScriptArray[i].HelicopterIsAvailable == true)
            {
                HelicopterScriptArray[i].HelicopterIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the haystack pool.
    /// </summary>
    public virtual int getNextAvailableHaystack()
    {
        for (int i = 0; i < MaxHaystacks; i++)
        {
            if (HaystackScriptArray[i].HaystackIsAvailable == true)
            {
                HaystackScriptArray[i].HaystackIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the horse costume pool.
    /// </summary>
    public virtual int getNextAvailableHorseCostume()
    {
        for (int i = 0; i < MaxHorseCostumes; i++)
        {
            if (HorseCostumeScriptArray[i].HorseCostumeIsAvailable == true)
            {
                HorseCostumeScriptArray[i].HorseCostumeIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the grinder pool.
    /// </summary>
    public virtual int getNextAvailableGrinder()
    {
        for (int i = 0; i < MaxGrinders; i++)
        {
            if (GrinderScriptArray[i].GrinderIsAvailable == true)
            {
                GrinderScriptArray[i].GrinderIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the electric fence pool.
    /// </summary>
    public virtual int getNextAvailableElectricFence()
    {
        for (int i = 0; i < MaxElectricFences; i++)
        {
            if (ElectricFenceScriptArray[i].ElectricFenceIsAvailable == true)
            {
                ElectricFenceScriptArray[i].ElectricFenceIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the grill pool.
    /// </summary>
    public virtual int getNextAvailableGrill()
    {
        for (int i = 0; i < MaxGrills; i++)
        {
            if (GrillScriptArray[i].GrillIsAvailable == true)
            {
                GrillScriptArray[i].GrillIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the butcher pool.
    /// </summary>
    public virtual int getNextAvailableButcher()
    {
        for (int i = 0; i < MaxButchers; i++)
        {
            if (ButcherScriptArray[i].ButcherIsAvailable == true)
            {
                ButcherScriptArray[i].ButcherIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the TRex pool.
    /// </summary>
    public virtual int getNextAvailableTRex()
    {
        for (int i = 0; i < MaxTRexs; i++)
        {
            if (TRexScriptArray[i].TRexIsAvailable == true)
            {
                TRexScriptArray[i].TRexIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the meat factory pool.
    /// </summary>
    public virtual int getNextAvailableMeatFactory()
    {
        for (int i = 0; i < MaxMeatFactorys; i++)
        {
            if (MeatFactoryScriptArray[i].MeatFactoryIsAvailable == true)
            {
                MeatFactoryScriptArray[i].MeatFactoryIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same lowest-free-slot claim, over the tornado pool.
    /// </summary>
    public virtual int getNextAvailableTornado()
    {
        for (int i = 0; i < MaxTornados; i++)
        {
            if (TornadoScriptArray[i].TornadoIsAvailable == true)
            {
                TornadoScriptArray[i].TornadoIsAvailable = false;
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Scales 0-255 channel values to Unity's 0-1 range, with alpha defaulting to 1. For example,
    /// 255, 128, 0 gives (1, about 0.502, 0). Values are not clamped, so 510 becomes 2.
    /// </summary>
    public virtual Color getRGBColor(float redValue, float greenValue, float blueValue)
    {
        redValue = redValue / 255f;
        greenValue = greenValue / 255f;
        blueValue = blueValue / 255f;
        return new Color(redValue, greenValue, blueValue);
    }

    /// <summary>
    /// A press counts on release. While touches exist, touchingScreen is set and the position is
    /// recorded. On the first call with no touches after that, HitTest is run on the last recorded
    /// position. Several buttons can be checked in one frame: only the call passing
    /// lastCheckForCycle true clears touchingScreen, so earlier calls in that frame see the same
    /// release.
    /// </summary>
    public virtual bool hitButton(GUITexture textureToCheck, bool lastCheckForCycle)
    {
        touchedButton = false;

        //check for valid touch
        touchCtr = Input.touchCount;
        if (touchCtr > 0)
        {
            // Every pass records the same Input.mousePosition, so the tested point is the value
            // from the last frame that had touches.
            for (int jump = 0; jump < touchCtr; jump++)
            {
                if (touchingScreen == false)
                {
                    touchingScreen = true;
                    finishedTouch = false;
                }

                fingerTouchPos = Input.mousePosition;
            }
        }

        else if (touchingScreen == true)
        {
            finishedTouch = true;

            if (textureToCheck.HitTest(fingerTouchPos, MainCamera))
            {
                touchedButton = true;
            }

            // If no caller in a frame passes true, touchingScreen stays set and later calls keep
            // testing the same released position.
            if (lastCheckForCycle == true)
            {
                touchingScreen = false;
            }
        }

        return touchedButton;
    }

    /// <summary>
    /// Returns true on every frame that a touch is down and the pointer is strictly right of
    /// gamePausedPos.x and strictly below gamePausedPos.y in screen coordinates, where y grows
    /// upward.
    /// </summary>
    public virtual bool hitButtonGamePaused()
    {
        var returnSub = false;
        if (Input.touchCount > 0)
        {
            if (!(Input.mousePosition.x <= gamePausedPos.x))
            {
                if (!(Input.mousePosition.y >= gamePausedPos.y))
                {
                    return true;
                }
            }
        }

        return returnSub;
    }

    /// <summary>
    /// The hit area is HowToPlayButton.pixelInset widened by touchMargin pixels on every side, with
    /// strict bounds. For example, an inset at x 100 with width 50 accepts x from 81 to 169.
    /// </summary>
    public virtual bool hitButtonGameHelp()
    {
        int touchMargin =20;
        if (Input.touchCount > 0)
        {
            Vector3 temp;
            temp = Input.mousePosition;

            // Like hitButtonGamePaused, this reports true on every frame the touch is held, not
            // once per release.
            if (!(temp.x <= (HowToPlayButton.pixelInset.x - touchMargin)))
            {
                if (!(temp.x >= (HowToPlayButton.pixelInset.x + HowToPlayButton.pixelInset.width + touchMargin)))
                {
                    if (!(temp.y <= (HowToPlayButton.pixelInset.y - touchMargin)))
                    {
                        if (!(temp.y >= (HowToPlayButton.pixelInset.y + HowToPlayButton.pixelInset.height + touchMargin)))
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }
}

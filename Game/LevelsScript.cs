/*
 * Builds level layouts as flat text and hands them out by name. LoadGameLevel maps a level name to
 * one builder method and returns whatever text that method produces; an unmatched name yields an
 * empty string. Each builder shown here clears the shared levelStr field, appends one six-cell row
 * at a time from the top row down, and returns the field, so the field keeps that layout until the
 * next builder call. A cell is a five-character code, then five semicolon-separated two-character
 * fields, then a closing space: 21 characters in all. Nothing marks the end of a row, so row
 * boundaries are found only by counting six cells, 126 characters.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public partial class LevelsScript : MonoBehaviour {
	
	/// <summary>
	/// Shared buffer written by every builder in this class. It is public, so Unity serializes it
	/// with the component and other scripts can read the last layout built. Each builder call
	/// overwrites it rather than adding to it.
	/// </summary>
	public string levelStr;
	
	/// <summary>
	/// Dispatches on the exact level name. C# string switches compare ordinally, so a difference in
	/// case or spacing matches no case. A null or unknown name also matches nothing: no builder
	/// runs and the empty local is returned. Adding a level needs both a builder method and a case
	/// here. Being virtual, the whole mapping can be replaced in a subclass.
	/// </summary>
	public virtual string LoadGameLevel(string LevelName)
	{
		// This local shadows the levelStr field, so the switch below never writes the field
		// itself; only the builder it calls does.
		string levelStr = String.Empty;
		
		// Each case calls exactly one builder and keeps its return value. There is no default
		// branch, so a name with no case leaves the local at String.Empty.
		switch(LevelName){
			case "HazardLevel1":
				levelStr = HazardLevel1();
				break;
			case "HazardLevel2":
				levelStr = HazardLevel2();
				break;
			case "HazardLevel3":
				levelStr = HazardLevel3();
				break;
			case "HazardLevel4":
				levelStr = HazardLevel4();
				break;
			case "HazardLevel5":
				levelStr = HazardLevel5();
				break;
			case "HazardLevel6":
				levelStr = HazardLevel6();
				break;
			case "HazardLevel7":
				levelStr = HazardLevel7();
				break;
			case "HazardLevel8":
				levelStr = HazardLevel8();
				break;
			case "HazardLevel9":
				levelStr = HazardLevel9();
				break;
			case "HazardLevel10":
				levelStr = HazardLevel10();
				break;
			case "HazardLevel11":
				levelStr = HazardLevel11();
				break;
			case "HazardLevel12":
				levelStr = HazardLevel12();
				break;
			case "HazardLevel13":
				levelStr = HazardLevel13();
				break;
			case "HazardLevel14":
				levelStr = HazardLevel14();
				break;
			case "HazardLevel15":
				levelStr = HazardLevel15();
				break;
			case "PlatformsLevel1":
				levelStr = PlatformsLevel1();
				break;
			case "PlatformsLevel2":
				levelStr = PlatformsLevel2();
				break;
			case "PlatformsLevel3":
				levelStr = PlatformsLevel3();
				break;
			case "PlatformsLevel4":
				levelStr = PlatformsLevel4();
				break;
			case "PlatformsLevel5":
				levelStr = PlatformsLevel5();
				break;
			case "PlatformsLevel6":
				levelStr = PlatformsLevel6();
				break;
			case "PlatformsLevel7":
				levelStr = PlatformsLevel7();
				break;
			case "PlatformsLevel8":
				levelStr = PlatformsLevel8();
				break;
			case "PlatformsLevel9":
				levelStr = PlatformsLevel9();
				break;
			case "PlatformsLevel10":
				levelStr = PlatformsLevel10();
				break;
			case "PlatformsLevel11":
				levelStr = PlatformsLevel11();
				break;
			case "PlatformsLevel12":
				levelStr = PlatformsLevel12();
				break;
			case "PlatformsLevel13":
				levelStr = PlatformsLevel13();
				break;
			case "PlatformsLevel14":
				levelStr = PlatformsLevel14();
				break;
			case "PlatformsLevel15":
				levelStr = PlatformsLevel15();
				break;
			case "MeatFactoryLevel1":
				levelStr = MeatFactoryLevel1();
				break;
			case "MeatFactoryLevel2":
				levelStr = MeatFactoryLevel2();
				break;
			case "MeatFactoryLevel3":
				levelStr = MeatFactoryLevel3();
				break;
			case "MeatFactoryLevel4":
				levelStr = MeatFactoryLevel4();
				break;
			case "BeginningHazardLevel1":
				levelStr = BeginningHazardLevel1();
				break;
			case "BeginningHazardLevel2":
				levelStr = BeginningHazardLevel2();
				break;
			case "BeginningHazardLevel3":
				levelStr = BeginningHazardLevel3();
				break;
			case "BeginningHazardLevel4":
				levelStr = BeginningHazardLevel4();
				break;
			case "TestLevel1":
				levelStr = TestLevel1();
				break;
			case "CalibrationLevel1":
				levelStr = CalibrationLevel1();
				break;
		}
		// For the builders shown, the returned text and the field hold the same content. For
		// example, after "BeginningHazardLevel1" both are 1890 characters long.
		return levelStr;	
		
	}
	/// <summary>
	/// Produces a 17-row by 6-column layout of 17 * 126 = 2142 characters. Row 15 is the only row
	/// holding a code other than the blank one, and every numeric field in every cell is -1.
	/// </summary>
	public virtual string CalibrationLevel1()
	{
		// Reset first because every row is appended with +=. Without it, a second call would
		// append to the previous layout: 2142 characters would become 4284, and the text would
		// read as 34 rows.
		levelStr = String.Empty;
		#region row1
		// Row 1 comes first in the string, and within a row column 0 comes first. So the cell at
		// row r, column c starts at character ((r - 1) * 6 + c) * 21; here row 1, column 0 starts
		// at 0 and column 5 at 105.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row2
		// Rows 2 to 14 hold only blank cells. They are still written out in full because every
		// later cell's position is counted from the start of the string.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row4
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row5
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row6
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row7
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row8
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row9
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row10
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row10
		#region row11
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row11
		#region row12
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row12
		#region row13
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row13
		#region row14
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row14
		#region row15
		// The single solid row: six PLATN cells starting at character (14 * 6) * 21 = 1764 and
		// ending at 1889.
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row15
		#region row16
		// Rows 16 and 17 below the PLATN row are blank again. They make this the tallest layout
		// shown, at 17 rows.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row16
		#region row17
		// Last row. The string ends with this cell's trailing space, so splitting on single spaces
		// gives one empty entry after the 102nd cell (17 * 6).
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row17
		// Returns the field itself, so the caller and the field share the same 2142-character
		// content.
		return levelStr;
	}
	/// <summary>
	/// Builds a 15-row layout of 15 * 126 = 1890 characters. It mixes PLATN and WND__ cells with
	/// one HAZRD cell and a closing run of HYSTK cells. Only the HAZRD cell carries values other
	/// than -1 in its five fields.
	/// </summary>
	public virtual string BeginningHazardLevel1()
	{		
		// Same reset as in the other builders, so that repeated calls do not pile rows onto an
		// older layout.
		levelStr = String.Empty;
		#region row1
		// Top row, occupying characters 0 to 125. PLATN is in columns 0, 1 and 5, and WND__ is in
		// column 4.
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"WND__;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row2
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row4
		// The HAZRD cell is at row 4, column 0, starting at character ((4 - 1) * 6 + 0) * 21 =
		// 378. Its fields are two characters each, like 01 or -1 elsewhere, which keeps this cell
		// at 21 characters so that every later cell stays at its computed offset.
		levelStr += 	"HAZRD;01;00;01;01;12 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row5
		// Three adjacent PLATN cells in columns 0 to 2, directly below the HAZRD row.
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row6
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row7
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row8
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row9
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row10
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"WND__;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row10
		#region row11
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row11
		#region row12
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"WND__;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row12
		#region row13
		// Row 13 puts WND__ on both sides of a PLATN in column 4.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"WND__;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row13
		#region row14
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"WND__;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row14
		#region row15
		// Final row: HYSTK in columns 0 to 2 and PLATN in column 5. Its last cell ends the string
		// at character 1890.
		levelStr += 	"HYSTK;-1;-1;-1;-1;-1 " + // column 0
		"HYSTK;-1;-1;-1;-1;-1 " + // column 1
		"HYSTK;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row15
		// Returns the finished 15-row layout held in the field.
		return levelStr;
	}
	/// <summary>
	/// Builds a 14-row layout of 14 * 126 = 1764 characters. Row counts differ between builders
	/// (17, 15 and 14 here), so the number of rows follows only from the text length divided by
	/// 126.
	/// </summary>
	public virtual string BeginningHazardLevel2()
	{		
		// Clears whatever layout an earlier builder call left in the field.
		levelStr = String.Empty;
		#region row1
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row2
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row4
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row5
		// The HAZRD cell is at row 5, column 5, starting at ((5 - 1) * 6 + 5) * 21 = 609. Unlike
		// in BeginningHazardLevel1, its fourth field is -1 while the other four are set.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"HAZRD;01;04;05;-1;12 " ; // column 5
		#endregion row1
		#region row6
		// PLATN in columns 3 to 5, the row right under the HAZRD cell.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row7
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row8
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row9
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row10
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row10
		#region row11
		// Row 11 has WND__ cells at both edge columns, 0 and 5.
		levelStr += 	"WND__;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row11
		#region row12
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"WND__;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row12
		#region row13
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row13
		#region row14
		// The last row ends with HYSTK in columns 3 to 5, on the right side rather than the left
		// side used in BeginningHazardLevel1.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"HYSTK;-1;-1;-1;-1;-1 " + // column 3
		"HYSTK;-1;-1;-1;-1;-1 " + // column 4
		"HYSTK;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row14
		// Returns the 1764-character layout.
		return levelStr;
	}
	/// <summary>
	/// Another 14-row, 1764-character layout. It has one HAZRD cell, several WND__ cells, and a
	/// three-cell HYSTK run in its last row.
	/// </summary>
	public virtual string BeginningHazardLevel3()
	{		
		// Reset before appending, as in every builder, so that this layout starts at character 0.
		levelStr = String.Empty;
		#region row1
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row2
		// WND__ at column 5 sits next to PLATN at column 4 in the second row.
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row4
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row5
		// The HAZRD cell is at row 5, column 2, starting at ((5 - 1) * 6 + 2) * 21 = 546. Its
		// fourth field is -1, as in BeginningHazardLevel2.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"HAZRD;01;02;03;-1;12 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row6
		// Four adjacent PLATN cells in columns 1 to 4, directly below the HAZRD row.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row7
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row8
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row9
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"WND__;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row10
		// Row 10 combines PLATN in columns 0, 1 and 4 with WND__ in column 5.
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row10
		#region row11
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row11
		#region row12
		levelStr += 	"WND__;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row12
		#region row13
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row13
		#region row14
		// Closing row with HYSTK in the middle columns, 2 to 4, and blanks on either side.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"HYSTK;-1;-1;-1;-1;-1 " +// column 2
		"HYSTK;-1;-1;-1;-1;-1 " + // column 3
		"HYSTK;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row14
		// Returns the field, holding this 1764-character layout until the next builder call.
		return levelStr;
	}
	
	
	/// <summary>
	/// Builds a 14-row, 1764-character layout. As in BeginningHazardLevel1, its single HAZRD cell
	/// has no -1 field, unlike levels 2 and 3.
	/// </summary>
	public virtual string BeginningHazardLevel4()
	{		
		// Reset so that the rows below begin a new layout instead of extending the previous one.
		levelStr = String.Empty;
		#region row1
		// The top row alternates PLATN and WND__ across columns 2 to 5.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"WND__;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row2
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row4
		// The HAZRD cell is at row 4, column 1, starting at ((4 - 1) * 6 + 1) * 21 = 399. Its
		// first and last fields, 01 and 12, match those of every other HAZRD cell in this class.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"HAZRD;01;01;02;01;12 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row5
		// Four adjacent PLATN cells in columns 0 to 3, under the HAZRD row.
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"PLATN;-1;-1;-1;-1;-1 " + // column 1
		"PLATN;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row6
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row7
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row8
		levelStr += 	"PLATN;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row1
		#region row9
		// Row 9 is fully blank. All six cells are still needed, because dropping one would move
		// every later cell one position earlier and so into a different column or row.
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row9
		#region row10
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"PLATN;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row10
		#region row11
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"PLATN;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row11
		#region row12
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"PLATN;-1;-1;-1;-1;-1 " + // column 4
		"WND__;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row12
		#region row13
		levelStr += 	"_____;-1;-1;-1;-1;-1 " + // column 0
		"_____;-1;-1;-1;-1;-1 " + // column 1
		"_____;-1;-1;-1;-1;-1 " +// column 2
		"WND__;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row13
		#region row14
		// Final row: HYSTK in columns 0 to 2, the same placement as in BeginningHazardLevel1. It
		// ends the string at character 1764.
		levelStr += 	"HYSTK;-1;-1;-1;-1;-1 " + // column 0
		"HYSTK;-1;-1;-1;-1;-1 " + // column 1
		"HYSTK;-1;-1;-1;-1;-1 " +// column 2
		"_____;-1;-1;-1;-1;-1 " + // column 3
		"_____;-1;-1;-1;-1;-1 " + // column 4
		"_____;-1;-1;-1;-1;-1 " ; // column 5
		#endregion row14
		// Returns the completed layout, which also stays in the field for later reads.
		return levelStr;
	}
}

/*
 * Builds three fixed level layouts as text, one per method, with no inputs and the same result on
 * every call. Each method clears the shared levelStr field, appends 150 cell entries in order and
 * returns the field. An entry is a five-character tag and five two-character fields, all joined by
 * semicolons and ended by a space, so it is 21 characters long and each result is 3150 characters.
 * Entries go six to a row, and the row comments restart at 0 for each block, so an entry's place
 * in the string comes from counting all earlier rows. Because all three methods write the same
 * field, levelStr holds only the text of the most recent call, though a string returned earlier is
 * not changed by a later call.
 */
using UnityScript.Lang;

public partial class LevelsScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Returns 150 entries in four blocks of 7, 7, 7 and 4 rows (42 + 42 + 42 + 24), most of them
	/// the blank tag with all five fields at -1. Being virtual, a subclass can override it and
	/// return other text.
	/// </summary>
	public virtual string HazardLevel13()
	{
		// Resetting first is required, since every line after it appends; without it, text left
		// from an earlier call to any of these methods would come before this level and the entry
		// count would be wrong.
		levelStr = "";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 6
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "PROTD;-1;-1;-1;-1;-1 ";
		// Only the two HAZRD entries in this level carry numbers instead of -1, and both use the
		// same five values, 02;00;07;01;14.
		levelStr += "HAZRD;02;00;07;01;14 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "PROTD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "PROTD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 6
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// Same five values as the HAZRD entry in the previous block, which puts this entry at
		// overall row 15, column 4.
		levelStr += "HAZRD;02;00;07;01;14 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 6
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// Last entry, so the result ends with the space that every entry carries.
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";

		// The result is the same string the field now holds, so the next call to any of these
		// methods replaces the field but not this result.
		return levelStr;
	}

	/// <summary>
	/// Returns 150 entries in four blocks of 6, 8, 6 and 5 rows (36 + 48 + 36 + 30), mixing blank
	/// cells with PLATD, PLATN, PLATM, PLTMD, PROTD and one HAZRD entry.
	/// </summary>
	public virtual string HazardLevel14()
	{
		// Clears the field for the same reason as the other levels: without it the appends would
		// stack on whatever the last call left behind.
		levelStr = "";
		// row 0
		levelStr += "PLATM;01;00;05;01;12 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// The fourth field is -1 while the others are numbers, so -1 is not kept only for blank
		// cells; it can appear in any field next to real values.
		levelStr += "PLATM;01;00;05;-1;18 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "PLTMD;01;00;02;01;14 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// This HAZRD entry has different values from the two in the previous level,
		// 01;02;04;01;20, so entries with the same tag are not required to share their fields.
		levelStr += "HAZRD;01;02;04;01;20 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// Three PLATN entries sit side by side in columns 2 to 4 of this row; PLATN entries in
		// these levels have all five fields at -1.
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "PLTMD;01;00;02;01;14 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLTMD;01;03;05;-1;14 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 6
		levelStr += "PLTMD;01;00;02;01;14 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLTMD;01;03;05;-1;14 ";
		// row 7
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// Last cell of overall row 21 (6 + 8 + 6 + 1), at entry 21 × 6 + 5 = 131.
		levelStr += "PLTMD;01;00;05;-1;20 ";
		// row 2
		levelStr += "PROTD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATD;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "PLTMD;01;00;02;01;14 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PROTD;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATM;01;03;05;-1;12 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "PLATM;01;00;03;01;20 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		
		// Returns the field after exactly 150 entries, the same count as the other two levels.
		return levelStr;
	}

	/// <summary>
	/// Returns 150 entries in five blocks: four of 6 rows each and one final block of a single row
	/// (4 × 36 + 6).
	/// </summary>
	public virtual string HazardLevel15()
	{
		// Clears the shared field before appending, as in the other levels.
		levelStr = "";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// Here HAZRD has all five fields at -1, unlike the HAZRD entries with numbers in the two
		// earlier levels.
		levelStr += "HAZRD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// Three PLATM entries in columns 1 to 3; their second and third fields step up by one
		// across the columns (01;02, 02;03, 03;04) while the other fields stay the same.
		levelStr += "PLATM;01;01;02;01;20 ";
		levelStr += "PLATM;01;02;03;01;20 ";
		levelStr += "PLATM;01;03;04;01;20 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "PROTD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "HAZRD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// Same three-entry PLATM group as two blocks earlier, but in columns 2 to 4, with -1 in
		// the fourth field and 16 as the last.
		levelStr += "PLATM;01;01;02;-1;16 ";
		levelStr += "PLATM;01;02;03;-1;16 ";
		levelStr += "PLATM;01;03;04;-1;16 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 1
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// The third HAZRD entry of this level, again with every field at -1, one block after the
		// second.
		levelStr += "HAZRD;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 2
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// The third PLATM group, back in columns 1 to 3, with 01 in the fourth field and 12 as the
		// last; only those two fields differ between the three groups.
		levelStr += "PLATM;01;01;02;01;12 ";
		levelStr += "PLATM;01;02;03;01;12 ";
		levelStr += "PLATM;01;03;04;01;12 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 3
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 4
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 5
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		// row 0
		levelStr += "PLATN;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		levelStr += "_____;-1;-1;-1;-1;-1 ";
		
		// The result ends with a space, as every entry carries one, and has the same length as the
		// other two levels.
		return levelStr;
	}
}

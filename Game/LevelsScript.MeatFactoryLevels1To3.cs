using Boo.Lang;
using UnityEngine.UI;

public partial class LevelsScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Builds the first stage as 25 rows of 6 cells, 150 cells in all, in the shared levelStr
	/// field, and returns that field. Each stage method overwrites the field, but a string already
	/// returned stays unchanged because C# strings are immutable.
	/// </summary>
	public virtual string MeatFactoryLevel1()
	{
		// The reset is needed because every following step appends. Without it, a second call
		// would add 150 more cells after the first stage's cells.
		levelStr = string.Empty;
		// Each chunk is one row of six cells. A cell is a five-character type code, then five
		// semicolon-separated numbers, then one space. Every cell ends with that space, including
		// the last one in a chunk, because the chunks are joined with no separator. Dropping a
		// trailing space would fuse two cells into one token. Every cell is 21 characters, so a
		// row is 126 and a whole stage is 25 × 126 = 3150. Blank cells (_____) and cells with no
		// settings carry -1 in all five fields.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// Set fields are written as zero-padded two-digit numbers, which keeps this cell at 21
		// characters like the -1 cells. This is the only MEATF cell in this stage.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "MEATF;01;00;02;01;13 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// HORSE sits in the last column. It is the only cell of that type in the three stages, and
		// it carries no settings.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATD;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HORSE;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATD;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// This is the 25th and last row. Adding or removing a chunk changes the row count, and the
		// other two stages also have 25 rows.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// Returns the field rather than a local, so the field keeps this stage until another stage
		// method runs.
		return this.levelStr;
	}

	/// <summary>
	/// Builds the second stage. It uses the same 25 × 6 grid and cell format as the first stage,
	/// with one MEATF cell and no animal cell.
	/// </summary>
	public virtual string MeatFactoryLevel2()
	{
		// The reset is needed here too, because this stage shares the field with the other two.
		levelStr = string.Empty;
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// The only MEATF cell in this stage. Its settings differ from the first stage's MEATF in
		// every field except the first and fourth, which are 01 in both.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 MEATF;01;02;03;01;18 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// The only row in this stage with all six columns set to PLATN. It sits directly below the
		// MEATF row.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		return this.levelStr;
	}

	/// <summary>
	/// Builds the third stage on the same 25 × 6 grid. It has two TORNA cells and one MEATF cell.
	/// </summary>
	public virtual string MeatFactoryLevel3()
	{
		// The reset is needed here too, because this stage shares the field with the other two.
		levelStr = string.Empty;
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// The first TORNA cell. The second one, further down, has the same first four fields
		// (01;00;01;01). Only the last field differs: 18 here and 12 there. Changing one of the
		// first four fields makes the two cells differ in more than their last value.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "TORNA;01;00;01;01;18 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATD;-1;-1;-1;-1;-1 PLATD;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 PLATD;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// This MEATF sits in the last column. In the first stage it sits in the first column, and
		// in the second stage in the third. In this row it is the only non-blank cell.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 MEATF;01;03;05;01;17 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// The second TORNA cell. It matches the first in every field except the last, which is 12.
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "TORNA;01;00;01;01;12 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATD;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		levelStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
		// As in the other stages, the field is returned after 25 appends, giving 150 cells and
		// 3150 characters.
		return this.levelStr;
	}
}

using System.Resources;
using System.Xml.Serialization;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class LevelsScript : MonoBehaviour
{
    /// <summary>
    /// Builds and returns one layout as a single string of 150 cells: 25 appends of six cells each.
    /// Each cell is a five-character code and five settings, separated by semicolons and ended by a
    /// space. The result is also left in levelStr, the field shared by all the layout methods, so a
    /// later call to any of them overwrites it.
    /// </summary>
    public virtual string HazardLevel4()
    {
        // Resetting the shared field first is what keeps this layout from being appended to
        // whatever the previous call left behind. Without it, a second call would return 300
        // cells.
        this.levelStr = string.Empty;
        // Every append holds exactly six cells. A parser that counts cells in groups of six stays
        // aligned only if each added or removed cell is balanced within the same append.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // Only HAZRD cells in this layout carry settings other than -1. This one has -1 in its
        // fourth setting, while the HAZRD cell further on has 01 there. The two otherwise match.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HAZRD;01;00;05;-1;12 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 ");
        // This HAZRD cell matches the earlier one except for 01 in the fourth setting. That is the
        // only difference between the two hazards in this layout.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "HAZRD;01;00;05;01;12 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
        // HORSE cells, like PLATN, WND__ and empty cells, carry -1 in all five settings.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HORSE;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HORSE;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 HORSE;-1;-1;-1;-1;-1 ");
        // The returned string ends with a space, because every chunk does. Splitting on spaces
        // therefore yields one empty entry after the 150th cell, and a consumer must skip it.
        return this.levelStr;
    }

    /// <summary>
    /// Same construction as HazardLevel4: the field is reset, then 25 appends of six cells, for 150
    /// cells with a trailing space. It also overwrites levelStr.
    /// </summary>
    public virtual string HazardLevel5()
    {
        this.levelStr = string.Empty;
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // The only cell in this layout with settings other than -1. Every other cell, including
        // the three PROTD cells, carries -1 throughout.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HAZRD;01;02;03;01;18 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // PROTD cells carry -1 in all five settings, the same as plain platform and wind cells.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PROTD;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PROTD;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PROTD;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "WND__;-1;-1;-1;-1;-1 WND__;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        return this.levelStr;
    }

    /// <summary>
    /// Same construction as the other two layouts: 25 appends of six cells, 150 cells in all, with
    /// a trailing space. This layout mixes HAZRD, PLTMD, HELIC and PROTD cells. It also overwrites
    /// levelStr.
    /// </summary>
    public virtual string HazardLevel6()
    {
        this.levelStr = string.Empty;
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // The second HAZRD cell here has -9 as its second setting. It still fits the two-character
        // width of the other settings, so any reader that parses them as signed integers must
        // accept a negative value other than -1.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HAZRD;01;02;04;01;12 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HAZRD;02;-9;00;-1;22 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HELIC;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // The first hazard on this row has 01 as its fifth-to-last setting. The second hazard,
        // with the same first three settings as the row's earlier HAZRD cell on line 81, has -1 in
        // that position.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 HAZRD;02;00;09;01;22 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 HAZRD;01;02;04;-1;12 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PROTD;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // PLTMD cells use the same five-setting form as HAZRD. The two on this row and the next
        // share identical settings, 01;00;02;01;14.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 PLTMD;01;00;02;01;14 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLTMD;01;00;02;01;14 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PROTD;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // The two PLTMD cells here and on the last append both use 01;03;05;01;14. They differ
        // from the earlier pair only in the second and third settings.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "PLATN;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLTMD;01;03;05;01;14 _____;-1;-1;-1;-1;-1 ");
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 ");
        // The last append ends with a PLTMD cell, so this is the final cell of the string,
        // followed only by the trailing space.
        this.levelStr = RuntimeServices.op_Addition(this.levelStr, "_____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 _____;-1;-1;-1;-1;-1 PLTMD;01;03;05;01;14 ");
        return this.levelStr;
    }
}

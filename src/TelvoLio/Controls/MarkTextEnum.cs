/*
 * Lists the input masks a text box can show. Each member carries a Description text that tools
 * reading System.ComponentModel attributes can display. The last two names reuse earlier values
 * rather than adding new kinds.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using TelvoLio.Core;
using System.ComponentModel;

namespace TelvoLio.Controls
{
    [Description("TextBox used in Low Fire the Live, shows how much cahracters remains, max characters, etc.")]
    public enum MarkTextEnum
    {
        [Description("Regular text box, no mask")]
        Normal,
        [Description("Show mask - required")]
        Required,
        [Description("Show mask - optional")]
        Optional,
        [Description("Show mask - required numbers only")]
        Numbers_Only,
        [Description("Show maks - required search charaters")]
        Search,
        [Description("Money Mask, ### dollars and ## cents")]
        Dollars,
        [Description("Email mask")]
        Email,
        [Description("EIN Tax Number Masks, 999999999")]
        EIN,
        [Description("Date mask, 07/09/1978")]
        Date,
        [Description("Show mask - the box's mark can be clicked to check the entry")]
        Check,
        /// <summary>
        /// None has the same value as Normal (0), so the two compare equal, and a switch cannot use
        /// both as case labels.
        /// </summary>
        [Description("Regular text box, no mask (the name other windows use for Normal)")]
        None = Normal,
        /// <summary>
        /// Numeric shares value 3 with Numbers_Only, the fourth member counting from Normal at 0.
        /// </summary>
        [Description("Show mask - required numbers only (the name other windows use for Numbers_Only)")]
        Numeric = Numbers_Only
    }
}

using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: replaces the row style at an index of a layout panel.
    internal static partial class BirchHarbor
    {
        public static void Invoke(TableLayoutRowStyleCollection styles, int index, RowStyle style) => styles[index] = style;
    }
}

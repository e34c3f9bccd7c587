using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the row styles of a layout panel.
    internal static partial class ResourceToken08
    {
        public static TableLayoutRowStyleCollection Invoke(TableLayoutPanel panel) => panel.RowStyles;
    }
}

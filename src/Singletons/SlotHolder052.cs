// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder052
    {
        public static void RemoveCellHandler(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewCellEventHandler a1) { a0.CellEndEdit -= a1; }
    }
}

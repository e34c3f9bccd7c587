using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the row of a grid cell event.
    internal static partial class CellIndexAccessor
    {
        public static int Invoke(DataGridViewCellEventArgs e) => e.RowIndex;
    }
}

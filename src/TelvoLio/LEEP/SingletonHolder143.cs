using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the row's cells.
    internal static class SingletonHolder143
    {
        public static DataGridViewCellCollection Invoke(DataGridViewRow row) => row.Cells;
        public static DataGridViewCellCollection Call(DataGridViewRow row) => row.Cells;
    }
}

using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the grid's selected rows (grid.SelectedRows[0].Index in the readable windows).
    internal static class SelfHolder062
    {
        public static DataGridViewSelectedRowCollection Invoke(DataGridView grid) => grid.SelectedRows;
        public static DataGridViewSelectedRowCollection Call(DataGridView grid) => grid.SelectedRows;
    }
}

using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the grid's rows (grid.Rows[...] in the readable windows).
    internal static class InstanceHolder0073
    {
        public static DataGridViewRowCollection Invoke(DataGridView grid) => grid.Rows;
        public static DataGridViewRowCollection Call(DataGridView grid) => grid.Rows;
    }
}

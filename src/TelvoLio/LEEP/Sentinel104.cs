using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the grid row at an index.
    internal static class Sentinel104
    {
        public static DataGridViewRow Invoke(DataGridViewRowCollection rows, int index) => rows[index];
        public static DataGridViewRow Call(DataGridViewRowCollection rows, int index) => rows[index];
    }
}

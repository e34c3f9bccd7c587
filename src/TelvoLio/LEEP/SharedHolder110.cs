using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the row's index in the grid.
    internal static class SharedHolder110
    {
        public static int Invoke(DataGridViewRow row) => row.Index;
        public static int Call(DataGridViewRow row) => row.Index;
        public static int c65b74b6c807321bdb9bcf4bd96232f9a(DataGridViewRow row) => row.Index;
    }
}

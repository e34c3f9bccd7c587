using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the row's index in the grid.
    internal static class SharedHolder110
    {
        public static int Invoke(DataGridViewRow row) => row.Index;
        public static int Call(DataGridViewRow row) => row.Index;
    }
}

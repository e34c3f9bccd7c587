using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: one of the selected rows by its place.
    internal static class InstanceHolder017
    {
        public static DataGridViewRow Invoke(DataGridViewSelectedRowCollection rows, int index) => rows[index];
        public static DataGridViewRow Call(DataGridViewSelectedRowCollection rows, int index) => rows[index];
    }
}

using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the number of selected rows (compared with 0 before a row is read).
    internal static class InstanceHolder0033
    {
        public static int Invoke(DataGridViewSelectedRowCollection rows) => rows.Count;
    }
}

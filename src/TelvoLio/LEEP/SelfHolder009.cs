using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the cell's value.
    internal static class SelfHolder009
    {
        public static object Invoke(DataGridViewCell cell) => cell.Value;
        public static object Call(DataGridViewCell cell) => cell.Value;
    }
}

using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the cell at a column index.
    internal static class InstanceHolder0082
    {
        public static DataGridViewCell Invoke(DataGridViewCellCollection cells, int index) => cells[index];
        public static DataGridViewCell Call(DataGridViewCellCollection cells, int index) => cells[index];
    }
}

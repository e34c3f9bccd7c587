using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the cell of a row at a column index.
    internal static class InstanceHolder039
    {
        public static DataGridViewCell Invoke(DataGridViewCellCollection cells, int index) => cells[index];
    }
}

using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the row index a grid hit test found.
    internal static class HitRowReader
    {
        public static int Invoke(DataGridView.HitTestInfo hit) => hit.RowIndex;
    }
}

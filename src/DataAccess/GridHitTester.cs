using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: what lies under a point of a grid.
    internal static class GridHitTester
    {
        public static DataGridView.HitTestInfo Invoke(DataGridView grid, int x, int y) => grid.HitTest(x, y);
    }
}

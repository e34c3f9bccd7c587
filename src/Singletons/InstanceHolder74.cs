namespace Singletons
{
    // Helper call: hit-tests a grid at a point.
    internal static partial class InstanceHolder74
    {
        public static System.Windows.Forms.DataGridView.HitTestInfo Invoke(System.Windows.Forms.DataGridView grid, int x, int y) => grid.HitTest(x, y);
    }
}

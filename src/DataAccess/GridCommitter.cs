namespace DataAccess
{
    // Helper call: commits a grid's pending cell edit.
    internal static class GridCommitter
    {
        public static bool Invoke(System.Windows.Forms.DataGridView grid) => grid.EndEdit();
    }
}

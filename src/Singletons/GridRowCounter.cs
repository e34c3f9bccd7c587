namespace Singletons
{
    // Helper call: the number of rows a grid shows.
    internal static partial class GridRowCounter
    {
        public static int Invoke(System.Windows.Forms.DataGridView grid) => grid.RowCount;
    }
}

namespace Singletons
{
    // Helper call: the cell in a named column.
    internal static partial class InstanceHolder11
    {
        public static System.Windows.Forms.DataGridViewCell Invoke(System.Windows.Forms.DataGridViewCellCollection cells, string column) => cells[column];
    }
}

namespace DataAccess
{
    // Helper call: the selected rows of a grid.
    internal static class SelectedRowsGetter
    {
        public static System.Windows.Forms.DataGridViewSelectedRowCollection Invoke(System.Windows.Forms.DataGridView grid) => grid.SelectedRows;
    }
}

namespace DataAccess
{
    // Helper call: the selected row at a position of the selection.
    internal static class SelectedItemGetter
    {
        public static System.Windows.Forms.DataGridViewRow Invoke(System.Windows.Forms.DataGridViewSelectedRowCollection rows, int index) => rows[index];
    }
}

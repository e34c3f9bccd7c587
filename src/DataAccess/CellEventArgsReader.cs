namespace DataAccess
{
    // Helper call: the row index of a grid cell event.
    internal static class CellEventArgsReader
    {
        public static int Invoke(System.Windows.Forms.DataGridViewCellEventArgs e) => e.RowIndex;
    }
}

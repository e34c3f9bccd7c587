namespace DataAccess
{
    // Helper call: the row of a row view.
    internal static class RowViewRowAccessor
    {
        public static System.Data.DataRow Invoke(System.Data.DataRowView view) => view.Row;
    }
}

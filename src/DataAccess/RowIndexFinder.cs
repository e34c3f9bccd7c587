namespace DataAccess
{
    // Helper call: the index of a row in its collection.
    internal static class RowIndexFinder
    {
        public static int Invoke(System.Data.DataRowCollection rows, System.Data.DataRow row) => rows.IndexOf(row);
    }
}

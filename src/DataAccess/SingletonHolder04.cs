using System.Data;

namespace DataAccess
{
    // Helper call: the view's rows projected onto the given columns as a new table (DataView.ToTable).
    internal static class SingletonHolder04
    {
        public static DataTable ToTable(DataView view, string tableName, bool distinct, string[] columns) => view.ToTable(tableName, distinct, columns);
    }
}

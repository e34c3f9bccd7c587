using System.Data;

namespace TelvoLio
{
    /// <summary>The calls the QuickBooks windows make on DBConnect that no file of the tree holds, written from their callers.</summary>
    public partial class DBConnect
    {
        /// <summary>The rows of a query with its parameter values (the FFL invoice window reloading the QuickBooks item list), as Select gives them.</summary>
        public DataTable GetDataTable(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>
        /// Keeps a QuickBooks record the windows just added in the local copy of its list (AddQBItem: the new item's row
        /// after QuickBooks gave it its ID): the row's columns update the stored row with the same ID, or make a new one
        /// when there is none. The table is the row's own (TableName); all values go as parameters.
        /// </summary>
        public void Update(DataRow row)
        {
            UpsertRow(row, "ID");
        }
    }
}

using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: adds a row to a table's rows.
    internal static partial class RowInserter
    {
        public static void Invoke(DataRowCollection rows, DataRow row) => rows.Add(row);
    }
}

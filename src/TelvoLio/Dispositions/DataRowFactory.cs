using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: adds a row of values to a table's rows.
    internal static partial class DataRowFactory
    {
        public static DataRow Invoke(DataRowCollection rows, object[] values) => rows.Add(values);
    }
}

using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: adds a row to a table's rows.
    internal static partial class InstanceHolder0152
    {
        public static void Invoke(DataRowCollection rows, DataRow row) => rows.Add(row);
    }
}

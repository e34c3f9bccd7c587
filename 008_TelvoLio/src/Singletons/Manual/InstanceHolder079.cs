using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: empties a table.
    internal static partial class InstanceHolder079
    {
        public static void Invoke(DataTable table) => table.Clear();
    }
}

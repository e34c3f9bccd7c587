using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: a new empty table.
    internal static partial class InstanceHolder0843
    {
        public static DataTable Get() => new DataTable();
    }
}

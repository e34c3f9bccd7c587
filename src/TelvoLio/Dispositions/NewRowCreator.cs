using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: a new row of a table (not yet added).
    internal static partial class NewRowCreator
    {
        public static DataRow Invoke(DataTable table) => table.NewRow();
    }
}

namespace TelvoLio.Dispositions
{
    // Helper call: removes every row of a table.
    internal static partial class InstanceHolder0073
    {
        public static void Invoke(System.Data.DataTable table) => table.Rows.Clear();
    }
}

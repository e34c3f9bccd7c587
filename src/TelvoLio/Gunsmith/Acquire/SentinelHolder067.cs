namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: the rows of a table.
    internal static partial class SentinelHolder067
    {
        public static System.Data.DataRowCollection Invoke(System.Data.DataTable table) => table.Rows;
    }
}

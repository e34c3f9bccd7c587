namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a row's value in a named column.
    internal static partial class SentinelHolder109
    {
        public static object Invoke(System.Data.DataRow row, string column) => row[column];
    }
}

namespace Singletons
{
    // Helper call: a row's value in a column by position.
    internal static partial class SelfInstanceHolder086
    {
        public static object Invoke(System.Data.DataRow row, int column) => row[column];
    }
}

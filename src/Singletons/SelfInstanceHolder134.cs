namespace Singletons
{
    // Helper call: sets a row's value in a named column.
    internal static partial class SelfInstanceHolder134
    {
        public static void Invoke(System.Data.DataRow row, string column, object value) => row[column] = value;
    }
}

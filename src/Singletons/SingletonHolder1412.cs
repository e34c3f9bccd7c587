namespace Singletons
{
    // Helper call: a row's value in a named column.
    internal static partial class SingletonHolder1412
    {
        public static object Invoke(System.Data.DataRow row, string column) => row[column];
        public static object Call(System.Data.DataRow row, string column) => row[column];
    }
}

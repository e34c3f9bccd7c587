namespace Singletons
{
    // Helper call: the values of a row.
    internal static partial class SingletonHolder044
    {
        public static object[] Invoke(System.Data.DataRow row) => row.ItemArray;
    }
}

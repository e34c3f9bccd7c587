namespace Singletons
{
    // Helper call: runs a query with its five parameters through the data access and returns the rows.
    internal static partial class SingletonHolder1342
    {
        public static System.Data.DataTable Invoke(TelvoLio.DataAccess data, string query, int int1, int int2, string string1, string string2, string string3, bool purgeEmpty)
            => data.Select(query, int1, int2, string1, string2, string3, purgeEmpty);
    }
}

namespace Singletons
{
    // Helper call: the rows of a query (DataAccess.Select).
    internal static partial class SingletonHolder1372
    {
        public static System.Data.DataTable Invoke(TelvoLio.DataAccess data, string query) => data.Select(query);
    }
}

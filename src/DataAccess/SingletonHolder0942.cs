namespace DataAccess
{
    // Helper call: adds a column of a name and type to a table's columns.
    internal static class SingletonHolder0942
    {
        public static System.Data.DataColumn Invoke(System.Data.DataColumnCollection columns, string name, System.Type type) => columns.Add(name, type);
    }
}

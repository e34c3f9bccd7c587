namespace Singletons
{
    // Helper call: adds a column of the given name and type.
    internal static partial class SingletonHolder119
    {
        public static System.Data.DataColumn Invoke(System.Data.DataColumnCollection columns, string name, System.Type type) => columns.Add(name, type);
    }
}

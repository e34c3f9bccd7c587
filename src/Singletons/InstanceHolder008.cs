namespace Singletons
{
    /// <summary>
    /// Adds a column of a type.
    /// </summary>
    internal static partial class InstanceHolder008
    {
        public static System.Data.DataColumn Invoke(System.Data.DataColumnCollection columns, string name, System.Type type) { return columns.Add(name, type); }
    }
}

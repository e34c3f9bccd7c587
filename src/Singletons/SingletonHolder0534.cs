namespace Singletons
{
    /// <summary>
    /// A table's columns.
    /// </summary>
    internal static partial class SingletonHolder0534
    {
        public static System.Data.DataColumnCollection Invoke(System.Data.DataTable table) { return table.Columns; }
    }
}

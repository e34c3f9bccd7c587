namespace Singletons
{
    // Helper call: the columns of a table.
    internal static partial class SingletonHolder016
    {
        public static System.Data.DataColumnCollection Invoke(System.Data.DataTable table) => table.Columns;
    }
}

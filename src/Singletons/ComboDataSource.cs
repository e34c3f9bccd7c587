namespace Singletons
{
    // Helper call: the rows of a table.
    internal static partial class ComboDataSource
    {
        public static System.Data.DataRowCollection Invoke(System.Data.DataTable table) => table.Rows;
        public static System.Data.DataRowCollection Call(System.Data.DataTable table) => table.Rows;
    }
}

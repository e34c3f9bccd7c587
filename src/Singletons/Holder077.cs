namespace Singletons
{
    // Helper call: commits the pending changes of a table (after rows are added, filled or cleared).
    internal static partial class Holder077
    {
        public static void Invoke(System.Data.DataTable table) => table.AcceptChanges();
    }
}

namespace Singletons
{
    // Helper call: a new, empty row of a table.
    internal static partial class SelfInstanceHolder046
    {
        public static System.Data.DataRow Invoke(System.Data.DataTable table) => table.NewRow();
    }
}

namespace Singletons
{
    /// <summary>
    /// Marks every row of a table as new, so the next save inserts them all.
    /// </summary>
    internal static partial class InstanceHolder1204
    {
        public static void Invoke(System.Data.DataTable table) { table.AcceptChanges(); foreach (System.Data.DataRow row in table.Rows) row.SetAdded(); }
    }
}

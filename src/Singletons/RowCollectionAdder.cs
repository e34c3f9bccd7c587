namespace Singletons
{
    /// <summary>
    /// Adds a row to the rows of a table.
    /// </summary>
    internal static partial class RowCollectionAdder
    {
        public static void Invoke(System.Data.DataRowCollection rows, System.Data.DataRow row) { rows.Add(row); }
    }
}

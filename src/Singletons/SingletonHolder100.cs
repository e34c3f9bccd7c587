namespace Singletons
{
    // Helper call: empties the rows of a table (before the table's changes are committed).
    internal static partial class SingletonHolder100
    {
        public static void Invoke(System.Data.DataRowCollection rows) => rows.Clear();
    }
}

namespace Singletons
{
    // Helper call: inserts a row at a position.
    internal static partial class Holder123
    {
        public static void Invoke(System.Data.DataRowCollection rows, System.Data.DataRow row, int index) => rows.InsertAt(row, index);
    }
}

namespace Singletons
{
    /// <summary>
    /// Puts a row into a table's rows at a position.
    /// </summary>
    internal static partial class SingletonHolder1025
    {
        public static void Invoke(System.Data.DataRowCollection rows, System.Data.DataRow row, int position) { rows.InsertAt(row, position); }
    }
}

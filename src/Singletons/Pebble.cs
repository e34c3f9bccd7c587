namespace Singletons
{
    /// <summary>
    /// Sets a cell of a row by its column index.
    /// </summary>
    internal static partial class Pebble
    {
        public static void Invoke(System.Data.DataRow row, int column, object value) { row[column] = value; }
    }
}

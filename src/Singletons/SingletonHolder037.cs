namespace Singletons
{
    /// <summary>
    /// Empties a table.
    /// </summary>
    internal static partial class SingletonHolder037
    {
        public static void Invoke(System.Data.DataTable table) { table.Clear(); }
    }
}

namespace Singletons
{
    /// <summary>
    /// Moves a column to a position.
    /// </summary>
    internal static partial class InstanceHolder0842
    {
        public static void Invoke(System.Data.DataColumn column, int ordinal) { column.SetOrdinal(ordinal); }
    }
}

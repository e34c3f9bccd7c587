namespace DataAccess
{
    // Helper call: the name of a list column.
    internal static class SharedHolder82
    {
        public static string Invoke(DevComponents.AdvTree.ColumnHeader header) => header.Name;
    }
}

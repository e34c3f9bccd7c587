namespace DataAccess
{
    // Helper call: the width of a list column.
    internal static class SingletonHolder026
    {
        public static DevComponents.AdvTree.ColumnWidth Invoke(DevComponents.AdvTree.ColumnHeader header) => header.Width;
    }
}

namespace DataAccess
{
    // Helper call: a column width in pixels.
    internal static class Singleton046
    {
        public static void Invoke(DevComponents.AdvTree.ColumnWidth width, int pixels) => width.Absolute = pixels;
    }
}

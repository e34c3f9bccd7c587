namespace DataAccess
{
    // Helper call: enables or disables a menu entry.
    internal static class MenuItemState
    {
        public static void Invoke(System.Windows.Forms.ToolStripItem item, bool enabled) => item.Enabled = enabled;
    }
}

namespace Singletons
{
    // Helper call: enables or disables a menu item.
    internal static partial class SingletonHolder1092
    {
        public static void Invoke(System.Windows.Forms.ToolStripItem item, bool enabled) => item.Enabled = enabled;
    }
}

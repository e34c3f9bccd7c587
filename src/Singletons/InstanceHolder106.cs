// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder106
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.IsCurrentCellDirty; }
        public static bool IsDirty(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.IsCurrentCellDirty; }
    }
}

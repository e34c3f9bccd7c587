// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0763
    {
        public static void Refresh(DevComponents.DotNetBar.Controls.DataGridViewX a0) { a0.Refresh(); }
        public static void Invoke(DevComponents.DotNetBar.Controls.DataGridViewX a0) { a0.Refresh(); }
    }
}

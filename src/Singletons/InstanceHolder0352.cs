// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0352
    {
        public static System.Windows.Forms.DataGridViewCell GetCurrentCell(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.CurrentCell; }
    }
}

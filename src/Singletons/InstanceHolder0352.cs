// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0352
    {
        public static System.Windows.Forms.DataGridViewCell GetCurrentCell(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.CurrentCell; }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0383
    {
        public static System.Windows.Forms.DataGridViewColumnCollection GetColumns(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.Columns; }
    }
}

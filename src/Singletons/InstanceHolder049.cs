// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder049
    {
        public static System.Windows.Forms.Control GetEditingControl(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.EditingControl; }
    }
}

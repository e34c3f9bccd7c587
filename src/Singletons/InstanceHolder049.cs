// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder049
    {
        public static System.Windows.Forms.Control GetEditingControl(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.EditingControl; }
    }
}

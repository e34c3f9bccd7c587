// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1142
    {
        public static bool CommitEdit(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewDataErrorContexts a1) { return a0.CommitEdit(a1); }
        public static bool Invoke(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewDataErrorContexts a1) { return a0.CommitEdit(a1); }
    }
}

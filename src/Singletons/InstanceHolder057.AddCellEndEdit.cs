// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder057
    {
        public static void AddCellHandler(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewCellEventHandler a1) { a0.CellEndEdit += a1; }
        public static void Attach(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewCellEventHandler a1) { a0.CellEndEdit += a1; }
        public static void Invoke(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewCellEventHandler a1) { a0.CellEndEdit += a1; }
        public static void Register(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewCellEventHandler a1) { a0.CellEndEdit += a1; }
    }
}

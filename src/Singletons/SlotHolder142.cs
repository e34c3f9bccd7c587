// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder142
    {
        public static void Attach(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewCellEventHandler a1) { a0.CellContentClick += a1; }
        public static void Register(DevComponents.DotNetBar.Controls.DataGridViewX a0, System.Windows.Forms.DataGridViewCellEventHandler a1) { a0.CellContentClick += a1; }
    }
}

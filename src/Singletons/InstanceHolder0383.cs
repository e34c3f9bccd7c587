// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0383
    {
        public static System.Windows.Forms.DataGridViewColumnCollection GetColumns(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.Columns; }
    }
}

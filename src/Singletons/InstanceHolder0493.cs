// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0493
    {
        public static int GetColumnIndex(System.Windows.Forms.DataGridViewCell a0) { return a0.ColumnIndex; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0483
    {
        public static int GetRowIndex(System.Windows.Forms.DataGridViewCell a0) { return a0.RowIndex; }
    }
}

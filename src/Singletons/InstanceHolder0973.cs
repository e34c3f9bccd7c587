// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0973
    {
        public static int GetColumnIndex(System.Windows.Forms.DataGridViewCellEventArgs a0) { return a0.ColumnIndex; }
    }
}

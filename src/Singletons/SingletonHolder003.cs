// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder003
    {
        public static int GetRowIndex(System.Windows.Forms.DataGridViewCellEventArgs a0) { return a0.RowIndex; }
    }
}

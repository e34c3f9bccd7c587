// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder003
    {
        public static int GetRowIndex(System.Windows.Forms.DataGridViewCellEventArgs a0) { return a0.RowIndex; }
    }
}

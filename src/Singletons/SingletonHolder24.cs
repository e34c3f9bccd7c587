// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder24
    {
        public static System.Windows.Forms.DataGridViewRow GetItem(System.Windows.Forms.DataGridViewRowCollection a0, int a1) { return a0[a1]; }
        public static System.Windows.Forms.DataGridViewRow GetRow(System.Windows.Forms.DataGridViewRowCollection a0, int a1) { return a0[a1]; }
    }
}

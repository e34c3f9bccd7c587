// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder13
    {
        public static System.Windows.Forms.DataGridViewCell Cell(System.Windows.Forms.DataGridViewCellCollection a0, string a1) { return a0[a1]; }
        public static System.Windows.Forms.DataGridViewCell GetItem(System.Windows.Forms.DataGridViewCellCollection a0, string a1) { return a0[a1]; }
        public static System.Windows.Forms.DataGridViewCell Invoke(System.Windows.Forms.DataGridViewCellCollection a0, string a1) { return a0[a1]; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder018
    {
        public static System.Windows.Forms.DataGridViewCellCollection Cells(System.Windows.Forms.DataGridViewRow a0) { return a0.Cells; }
        public static System.Windows.Forms.DataGridViewCellCollection GetCells(System.Windows.Forms.DataGridViewRow a0) { return a0.Cells; }
        public static System.Windows.Forms.DataGridViewCellCollection Invoke(System.Windows.Forms.DataGridViewRow a0) { return a0.Cells; }
    }
}

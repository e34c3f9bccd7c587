// Helper call class.
namespace Singletons
{
    internal static partial class ColumnIndexFinder
    {
        public static int Invoke(System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection a0, string a1) { return a0.Add(a1); }
        public static int Add(System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection a0, string a1) { return a0.Add(a1); }
    }
}

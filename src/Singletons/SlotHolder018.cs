// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder018
    {
        public static System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection Invoke(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0) { return a0.Items; }
        public static System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection Items(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0) { return a0.Items; }
    }
}

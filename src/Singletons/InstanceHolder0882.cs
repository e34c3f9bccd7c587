// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0882
    {
        public static void SetDataPropertyName(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, string a1) { a0.DataPropertyName = a1; }
        public static void SetDataPropertyName(System.Windows.Forms.DataGridViewTextBoxColumn a0, string a1) { a0.DataPropertyName = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1163
    {
        public static void SetAutoCompleteMode(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl a0, System.Windows.Forms.AutoCompleteMode a1) { a0.AutoCompleteMode = a1; }
    }
}

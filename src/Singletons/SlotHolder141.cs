// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder141
    {
        public static void SetAutoCompleteSource(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl a0, System.Windows.Forms.AutoCompleteSource a1) { a0.AutoCompleteSource = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder019
    {
        public static void Bind(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, string a1) { a0.ValueMember = a1; }
    }
}

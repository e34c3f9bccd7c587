// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1112
    {
        public static void Assign(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, string a1) { a0.DisplayMember = a1; }
        public static void SetText(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, string a1) { a0.DisplayMember = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder106
    {
        public static void Bind(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, string a1) { a0.DisplayMember = a1; }
        public static void SetDisplayMember(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, string a1) { a0.DisplayMember = a1; }
    }
}

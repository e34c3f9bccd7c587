// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder67
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ComboBoxEx a0, bool a1) { a0.Enabled = a1; }
        public static void SetOption(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl a0, bool a1) { a0.Enabled = a1; }
    }
}

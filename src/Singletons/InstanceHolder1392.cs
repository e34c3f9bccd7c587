// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1392
    {
        public static void Bind(DevComponents.DotNetBar.Controls.ComboBoxEx a0, System.EventHandler a1) { a0.SelectedIndexChanged += a1; }
        public static void Bind(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl a0, System.EventHandler a1) { a0.SelectedIndexChanged += a1; }
    }
}

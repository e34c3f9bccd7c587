// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder006
    {
        public static void Register(DevComponents.DotNetBar.Controls.ComboBoxEx a0, System.EventHandler a1) { a0.SelectedIndexChanged += a1; }
        public static void Register(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl a0, System.EventHandler a1) { a0.SelectedIndexChanged += a1; }
    }
}

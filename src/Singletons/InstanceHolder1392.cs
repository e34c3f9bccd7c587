// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder1392
    {
        public static void Bind(DevComponents.DotNetBar.Controls.ComboBoxEx a0, System.EventHandler a1) { a0.SelectedIndexChanged += a1; }
        public static void Bind(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl a0, System.EventHandler a1) { a0.SelectedIndexChanged += a1; }
    }
}

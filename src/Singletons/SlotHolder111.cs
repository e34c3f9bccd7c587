// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder111
    {
        public static object GetSelected(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.SelectedValue; }
        public static object GetSelectedValue(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.SelectedValue; }
        public static object GetValue(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.SelectedValue; }
        public static object Invoke(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.SelectedValue; }
        public static object Read(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.SelectedValue; }
    }
}

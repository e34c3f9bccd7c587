// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0523
    {
        public static string GetText(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
        public static string Invoke(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
    }
}

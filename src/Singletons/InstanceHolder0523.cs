// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0523
    {
        public static string GetText(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
        public static string Invoke(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder040
    {
        public static void Bind(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.DisplayMember = a1; }
    }
}

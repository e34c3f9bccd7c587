// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0643
    {
        public static void Bind(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.ValueMember = a1; }
    }
}

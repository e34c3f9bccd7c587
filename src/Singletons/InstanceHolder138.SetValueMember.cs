// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder138
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.ValueMember = a1; }
        public static void SetKey(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.ValueMember = a1; }
    }
}

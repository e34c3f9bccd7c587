// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder02
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.DisplayMember = a1; }
        public static void SetMember(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.DisplayMember = a1; }
    }
}

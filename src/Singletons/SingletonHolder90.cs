// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder90
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ComboBoxEx a0, int a1) { a0.SelectedIndex = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1372
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ComboBoxEx a0, int a1) { a0.DropDownHeight = a1; }
    }
}

// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder1372
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ComboBoxEx a0, int a1) { a0.DropDownHeight = a1; }
    }
}

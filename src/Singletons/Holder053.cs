// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class Holder053
    {
        public static void Call(DevComponents.DotNetBar.ColorEx a0, DevComponents.DotNetBar.eColorSchemePart a1) { a0.ColorSchemePart = a1; }
    }
}

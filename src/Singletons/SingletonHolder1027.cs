// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder1027
    {
        public static DevComponents.DotNetBar.ColorEx Call(DevComponents.DotNetBar.ItemStyle a0) { return a0.ForeColor; }
    }
}

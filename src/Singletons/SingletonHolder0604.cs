// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder0604
    {
        public static void Call(DevComponents.DotNetBar.ItemStyle a0, DevComponents.DotNetBar.eBorderType a1) { a0.Border = a1; }
    }
}

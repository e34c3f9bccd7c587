// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder125
    {
        public static DevComponents.DotNetBar.ItemStyle Call(DevComponents.DotNetBar.PanelEx a0) { return a0.Style; }
    }
}

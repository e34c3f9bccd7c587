// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class InstanceHolder0943
    {
        public static System.Windows.Forms.HtmlElementCollection Call(System.Windows.Forms.HtmlDocument a0, string a1) { return a0.GetElementsByTagName(a1); }
    }
}

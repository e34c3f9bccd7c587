// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder1
    {
        public static System.Collections.IEnumerator Call(System.Windows.Forms.HtmlElementCollection a0) { return a0.GetEnumerator(); }
    }
}

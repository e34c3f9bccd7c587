// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder1
    {
        public static System.Collections.IEnumerator Call(System.Windows.Forms.HtmlElementCollection a0) { return a0.GetEnumerator(); }
    }
}

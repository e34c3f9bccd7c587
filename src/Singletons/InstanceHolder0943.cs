// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class InstanceHolder0943
    {
        public static System.Windows.Forms.HtmlElementCollection Call(System.Windows.Forms.HtmlDocument a0, string a1) { return a0.GetElementsByTagName(a1); }
    }
}

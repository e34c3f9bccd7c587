// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder40
    {
        public static System.Windows.Forms.HtmlDocument Call(System.Windows.Forms.WebBrowser a0) { return a0.Document; }
    }
}

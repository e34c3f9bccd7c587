// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0812
    {
        public static string Call(System.Windows.Forms.HtmlElement a0) { return a0.InnerText; }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder067
    {
        public static void Call(System.Windows.Forms.WebBrowser a0, System.Windows.Forms.WebBrowserDocumentCompletedEventHandler a1) { a0.DocumentCompleted += a1; }
    }
}

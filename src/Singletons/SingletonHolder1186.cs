// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder1186
    {
        public static void Call(System.Windows.Forms.WebBrowser a0, bool a1) { a0.ScriptErrorsSuppressed = a1; }
    }
}

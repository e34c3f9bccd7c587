using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: hides (or shows) the script error dialogs of a browser control.
    internal static class Singleton142
    {
        public static void Call(WebBrowser browser, bool suppress) => browser.ScriptErrorsSuppressed = suppress;
    }
}

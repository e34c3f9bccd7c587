using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the help topic of a window, which is named after the window's class.
    internal static class SingletonHolder068
    {
        public static string Call(Control window) => window.GetType().Name;
        public static string Execute(Control window) => window.GetType().Name;
        public static string Get(Control window) => window.GetType().Name;
        public static string GetHelpTopic(Control window) => window.GetType().Name;
    }
}

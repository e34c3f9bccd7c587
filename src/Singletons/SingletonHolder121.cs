// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder121
    {
        public static string GetHelpLink(System.Windows.Forms.Form a0) { return System.IO.Path.Combine(TelvoLio.WebHelp.HelpForm.HelpFolder, a0.Name + ".htm"); }
        public static string Create(System.Windows.Forms.Form a0) { return a0.Name; }
        public static string Invoke(System.Windows.Forms.Form a0) { return GetHelpLink(a0); }
    }
}

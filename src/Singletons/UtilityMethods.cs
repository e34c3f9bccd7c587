// Helper call class.
namespace Singletons
{
    internal static partial class UtilityMethods
    {
        public static string GetObjectAsString(object a0) { return System.Convert.ToString(a0); }
        public static void URLOpen(string a0) { TelvoLio.WebHelp.HelpForm help = TelvoLio.WebHelp.HelpForm.Instance; help.Navigate(a0); help.Show(); help.BringToFront(); }
    }
}

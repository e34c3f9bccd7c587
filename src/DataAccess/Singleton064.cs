using TelvoLio.WebHelp;

namespace DataAccess
{
    // Helper call: shows a help window.
    internal static class Singleton064
    {
        public static void Apply(HelpForm help) => help.Show();
        public static void Call(HelpForm help) => help.Show();
        public static void Invoke(HelpForm help) => help.Show();
    }
}

using TelvoLio.WebHelp;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Help for the NFA windows: opens the shared help window on the topic named after the window.
    /// </summary>
    internal static class Util
    {
        public static void ShowHelp(string topic)
        {
            HelpForm help = HelpForm.Instance;
            help.ShowHelpTopic(topic);
            help.Show();
            help.BringToFront();
        }
    }
}

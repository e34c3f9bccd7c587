using System.Windows.Forms;
using TelvoLio.WebHelp;

namespace TelvoLio
{
    /// <summary>Opens the help window for a window (its topic is named after the window) or for a named topic.</summary>
    public static class HelpLauncher
    {
        public static void Show(Form owner)
        {
            new HelpForm(owner).Show();
        }

        public static void Show(string topic)
        {
            new HelpForm(topic).Show();
        }
    }
}

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.ManControls
{
    /// <summary>
    /// What the manufacturing drop-downs use to report a bad entry: the catalog their DBConnect
    /// opens, the program's run modes and a desktop alert.
    /// </summary>
    public static class ErrorHandler
    {
        // The catalog of the manufacturing records.
        public const string Mcon = "manufacturing";

        public enum ProgramRunModeEnum
        {
            User,
            Admin,
        }

        // Shows the message as a desktop alert for the given seconds; when sound is true the
        // system sound of an exclamation plays with it.
        public static void ErrorMessageAlert(string message, long alertId, int seconds, bool sound, eDesktopAlertColor color, eAlertPosition position)
        {
            if (sound)
            {
                System.Media.SystemSounds.Exclamation.Play();
            }
            DesktopAlert.Show(message, alertId, seconds, color, position);
        }
    }
}

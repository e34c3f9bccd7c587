using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>Makes the desktop alerts of the personal collection window (TelvoLio.Alert).</summary>
    internal static class DesktopAlertFactory
    {
        public static Alert Create(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Alert(text, alertId, seconds, delay, color, position);
        }
    }
}

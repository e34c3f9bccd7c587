using DevComponents.DotNetBar.Controls;

namespace TelvoLio
{
    /// <summary>Desktop alerts of the edit windows (text, id, seconds shown, delay in ms, colour, corner): DesktopAlertMessage.</summary>
    public static class Alert
    {
        public static DesktopAlertMessage CreateDesktopAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, seconds, delay, color, position);
        }

        public static DesktopAlertMessage Create(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, seconds, delay, color, position);
        }

        public static void Show(DesktopAlertMessage alert)
        {
            alert.Show();
        }
    }
}

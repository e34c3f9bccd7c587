using DevComponents.DotNetBar.Controls;

namespace TelvoLio
{
    /// <summary>
    /// A desktop alert of the edit windows (text, id, seconds shown, delay in ms, colour, corner), made with new or with
    /// Create/CreateDesktopAlert, shown with Show: a DesktopAlertMessage.
    /// </summary>
    public class Alert : DesktopAlertMessage
    {
        public Alert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, delay, color, position)
        {
        }

        public static Alert CreateDesktopAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Alert(text, alertId, seconds, delay, color, position);
        }

        public static Alert Create(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Alert(text, alertId, seconds, delay, color, position);
        }

        public static void Show(DesktopAlertMessage alert)
        {
            alert.Show();
        }
    }
}

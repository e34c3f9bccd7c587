using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>Builds the desktop alerts of the gunsmith return window (TelvoLio.DesktopAlertMessage).</summary>
    internal static class Modal
    {
        public static DesktopAlertMessage CreateAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }

    /// <summary>Builds the desktop alerts of the gunsmith return window (TelvoLio.DesktopAlertMessage).</summary>
    internal static class NotificationHelper
    {
        public static DesktopAlertMessage CreateAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return Modal.CreateAlert(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }
}

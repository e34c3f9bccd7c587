using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Seller
{
    /// <summary>Shows the desktop alerts of the 4473 seller window's field checks (F4473Seller.HandleFieldValidated).</summary>
    internal static class AlertService
    {
        public static void Show(AlertInfo alert)
        {
            alert.Show();
        }
    }

    /// <summary>A desktop alert of the seller window: its text, number, display seconds, delay, colour and place.</summary>
    internal class AlertInfo : DesktopAlertMessage
    {
        public AlertInfo(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, autoCloseSeconds, delayMilliseconds, color, position)
        {
        }
    }
}

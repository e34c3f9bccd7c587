using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Shows the desktop alerts of the 4473 forms (theApp.grl4473a).
    /// </summary>
    internal sealed class Form4473Alerts
    {
        public void showSimpleDesktopAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position).Show();
        }
    }
}

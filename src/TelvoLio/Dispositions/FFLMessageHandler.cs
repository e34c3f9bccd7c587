using System;
using DevComponents.DotNetBar.Controls;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    /// <summary>The Form 3 disposition window's desktop alert: text, alert id, width, height, colour and corner (as AlertFactory prepares it).</summary>
    internal static class FFLMessageHandler
    {
        public static Action FormatTextStringHard(string text, long alertId, int width, int height, eDesktopAlertColor color, eAlertPosition position)
        {
            return AlertFactory.Call(text, alertId, width, height, color, position);
        }
    }

    /// <summary>Shows a desktop alert prepared by FFLMessageHandler (as AlertDisplay does).</summary>
    internal static class FFLExceptionHandler
    {
        public static void DesktopAlert(Action showAlert)
        {
            AlertDisplay.Invoke(showAlert);
        }
    }
}

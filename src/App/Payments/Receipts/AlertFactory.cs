using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: prepares a desktop alert (text, alert id, width, height, colour, corner); AlertDisplay shows it.
    internal static class AlertFactory
    {
        public static Action Call(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => () => DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, width, height, color, position);
        public static Action Evaluate(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action Execute(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action Get(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action Invoke(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action InvokeStatic(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => () => DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, width, height, color, position);
        public static Action Run(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => () => DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, width, height, color, position);
    }
}

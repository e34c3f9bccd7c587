using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: prepares a desktop alert (text, alert id, width, height, colour, corner); the returned action shows it.
    internal static class SingletonHolder1392
    {
        // The message text of an alert, as it is shown.
        public static string Call(string text) => text;
        public static Action Call(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => () => DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, width, height, color, position);
        public static Action Create(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action Format(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action Invoke(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action InvokeStatic(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
        public static Action Run(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => Call(text, alertId, width, height, color, position);
    }
}

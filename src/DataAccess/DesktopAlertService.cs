using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: shows a desktop alert, either one prepared by SingletonHolder1392 or from its parts.
    internal static class DesktopAlertService
    {
        public static void Invoke(Action showAlert) => showAlert();
        public static void Call(Action showAlert) => showAlert();
        public static void Run(Action showAlert) => showAlert();
        public static void Show(Action showAlert) => showAlert();

        public static Action Create(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => SingletonHolder1392.Call(text, alertId, width, height, color, position);

        public static void Invoke(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, width, height, color, position);
        public static void Show(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, width, height, color, position);
    }
}

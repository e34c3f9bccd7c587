using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Utility
{
    /// <summary>Short notices shown over a window.</summary>
    public static class Utils
    {
        /// <summary>Writes a database error to the error log and shows it.</summary>
        public static void showSqlError(string message, string caption, int eventId)
        {
            ErrorLog.Write(message, caption, eventId);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows the message as a toast over the window, in the corner the alert position names, for five seconds.</summary>
        public static void ToastNotification(Control parent, string message, eDesktopAlertColor color, eAlertPosition position)
        {
            DevComponents.DotNetBar.ToastNotification.Show(parent, message, 5000, ToToastPosition(position));
        }

        /// <summary>True when QuickBooks is installed on this machine (its key under HKLM\SOFTWARE\Intuit\QuickBooks).</summary>
        public static bool IsQuickBookInstalled()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Intuit\QuickBooks"))
            {
                return key != null;
            }
        }

        /// <summary>A desktop alert with the text, ready to show.</summary>
        public static DesktopAlertMessage Quote(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }

        /// <summary>Whether a row may join a multiple NFA selection: it has the manufacturer of the row before it.</summary>
        public static bool checkIsMultiple(string previousManufacturer, string manufacturer)
        {
            return string.Equals((previousManufacturer ?? string.Empty).Trim(), (manufacturer ?? string.Empty).Trim(), System.StringComparison.OrdinalIgnoreCase);
        }

        private static eToastPosition ToToastPosition(eAlertPosition position)
        {
            switch (position)
            {
                case eAlertPosition.TopLeft: return eToastPosition.TopLeft;
                case eAlertPosition.Top: return eToastPosition.TopCenter;
                case eAlertPosition.TopRight: return eToastPosition.TopRight;
                case eAlertPosition.Right: return eToastPosition.MiddleRight;
                case eAlertPosition.BottomRight: return eToastPosition.BottomRight;
                case eAlertPosition.BottomLeft: return eToastPosition.BottomLeft;
                case eAlertPosition.Left: return eToastPosition.MiddleLeft;
                case eAlertPosition.Center: return eToastPosition.MiddleCenter;
                default: return eToastPosition.BottomCenter;
            }
        }
    }
}

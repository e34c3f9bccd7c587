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

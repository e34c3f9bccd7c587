using DevComponents.DotNetBar.Controls;

namespace TelvoLio
{
    /// <summary>Shared window helpers of the report dialogs.</summary>
    public static class gblFunctions
    {
        /// <summary>Shows a desktop alert with a title line and the message; alertId numbers the alert.</summary>
        public static void popupAlert(long alertId, string title, string message, eDesktopAlertColor color, eAlertPosition position)
        {
            DevComponents.DotNetBar.DesktopAlert.Show(message, title, null, null, DevComponents.DotNetBar.DesktopAlert.AutoCloseTimeOut, color, position);
        }
    }
}

using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Messages of the WA pistol page (Page3.Events).
    /// </summary>
    internal static class Utility
    {
        internal static class Utils
        {
            /// <summary>Shows a short toast message over the window.</summary>
            public static void ToastNotification(Form form, string message, eDesktopAlertColor color, eAlertPosition position)
            {
                DevComponents.DotNetBar.ToastNotification.Show(form, message);
            }
        }
    }
}

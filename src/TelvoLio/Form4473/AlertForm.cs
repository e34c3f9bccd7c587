using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Desktop alerts of Manual4473 (a caption over a message).
    /// </summary>
    internal static class AlertForm
    {
        public static void Alert(string text, string caption, eDesktopAlertColor color, eAlertPosition position)
        {
            DesktopAlert.Show(caption + Environment.NewLine + text, color, position);
        }
    }
}

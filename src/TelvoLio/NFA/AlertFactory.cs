using System;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.NFA
{
    // Helper call: a desktop alert.
    internal static class AlertFactory
    {
        public static DesktopAlertMessage Call(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position) => new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
    }
}

using System;
using DevComponents.DotNetBar.Controls;
using TelvoLio;

namespace App.Singletons
{
    // Helper call: a desktop alert.
    internal static class InstanceHolder0902
    {
        public static DesktopAlertMessage Call(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position) => new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        public static DesktopAlertMessage Invoke(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position) => new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
    }
}

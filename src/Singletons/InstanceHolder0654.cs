using System;

namespace Singletons
{
    /// <summary>
    /// A desktop alert (text, id, seconds shown, delay in ms, colour, corner).
    /// </summary>
    internal static partial class InstanceHolder0654
    {
        public static TelvoLio.DesktopAlertMessage Call(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { return new TelvoLio.DesktopAlertMessage(text, alertId, seconds, delay, color, position); }
        public static TelvoLio.DesktopAlertMessage Create(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { return new TelvoLio.DesktopAlertMessage(text, alertId, seconds, delay, color, position); }
        public static TelvoLio.DesktopAlertMessage Execute(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { return new TelvoLio.DesktopAlertMessage(text, alertId, seconds, delay, color, position); }
        public static TelvoLio.DesktopAlertMessage Invoke(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { return new TelvoLio.DesktopAlertMessage(text, alertId, seconds, delay, color, position); }
        public static TelvoLio.DesktopAlertMessage InvokeStatic(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { return new TelvoLio.DesktopAlertMessage(text, alertId, seconds, delay, color, position); }
    }
}

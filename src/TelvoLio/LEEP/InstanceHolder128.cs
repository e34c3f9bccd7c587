using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: a desktop alert (text, id, seconds, delay, colour, corner), as new Alert(...) in the readable windows.
    internal static class InstanceHolder128
    {
        public static Alert Invoke(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position) => new Alert(text, alertId, seconds, delay, color, position);
        public static Alert Call(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position) => new Alert(text, alertId, seconds, delay, color, position);
        public static Alert InvokeStatic(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position) => new Alert(text, alertId, seconds, delay, color, position);
        public static Alert Execute(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position) => new Alert(text, alertId, seconds, delay, color, position);
    }
}

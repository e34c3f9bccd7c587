// Helper call class.
namespace Singletons
{
    internal static partial class AlertCreator
    {
        public static TelvoLio.Alert BuildSuccessAlert(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { return new TelvoLio.Alert(text, alertId, seconds, delay, color, position); }
    }
}

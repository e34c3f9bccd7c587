// Helper call class.
namespace Singletons
{
    internal static partial class Bulb_Tip
    {
        public static void Show(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { new TelvoLio.Alert(text, alertId, seconds, delay, color, position).Show(); }
    }
}

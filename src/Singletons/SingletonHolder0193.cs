// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder0193
    {
        public static TelvoLio.Alert Call(string a0, long a1, int a2, int a3, DevComponents.DotNetBar.Controls.eDesktopAlertColor a4, DevComponents.DotNetBar.Controls.eAlertPosition a5) { return TelvoLio.Alert.CreateDesktopAlert(a0, a1, a2, a3, a4, a5); }
        public static TelvoLio.Alert Invoke(string text, long alertId, int seconds, int delay, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) { return new TelvoLio.Alert(text, alertId, seconds, delay, color, position); }
    }
}

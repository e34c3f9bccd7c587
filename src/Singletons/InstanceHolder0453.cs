// helper call class: its calls in the QuickBooks windows (text, id, seconds, delay, colour, corner: a desktop alert, as TelvoLio.Alert), written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0453
    {
        public static TelvoLio.Alert Create(string a0, long a1, int a2, int a3, DevComponents.DotNetBar.Controls.eDesktopAlertColor a4, DevComponents.DotNetBar.Controls.eAlertPosition a5) { return TelvoLio.Alert.CreateDesktopAlert(a0, a1, a2, a3, a4, a5); }
        public static TelvoLio.Alert CreateAlert(string a0, long a1, int a2, int a3, DevComponents.DotNetBar.Controls.eDesktopAlertColor a4, DevComponents.DotNetBar.Controls.eAlertPosition a5) { return TelvoLio.Alert.CreateDesktopAlert(a0, a1, a2, a3, a4, a5); }
        public static TelvoLio.Alert Invoke(string a0, long a1, int a2, int a3, DevComponents.DotNetBar.Controls.eDesktopAlertColor a4, DevComponents.DotNetBar.Controls.eAlertPosition a5) { return TelvoLio.Alert.CreateDesktopAlert(a0, a1, a2, a3, a4, a5); }
    }
}

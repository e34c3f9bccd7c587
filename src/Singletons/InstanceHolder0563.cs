// helper call class: its calls in the QuickBooks windows (puts the alert made by InstanceHolder0453 on screen), written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0563
    {
        public static void Show(TelvoLio.DesktopAlertMessage a0) { a0.Show(); }
        public static void Invoke(TelvoLio.DesktopAlertMessage a0) { a0.Show(); }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// Shows a desktop alert.
    /// </summary>
    internal static partial class SelfHolder008
    {
        public static void Call(TelvoLio.DesktopAlertMessage alert) { alert.Show(); }
        public static void Invoke(TelvoLio.DesktopAlertMessage alert) { alert.Show(); }
        public static void Run(TelvoLio.DesktopAlertMessage alert) { alert.Show(); }
        public static void Show(TelvoLio.DesktopAlertMessage alert) { alert.Show(); }
    }
}

using System;
using TelvoLio;

namespace App.Singletons
{
    // Helper call: shows a desktop alert.
    internal static class DefaultHolder004
    {
        public static void Invoke(DesktopAlertMessage alert) => alert.Show();
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(DesktopAlertMessage alert) => alert.Show();
    }
}

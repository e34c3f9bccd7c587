using System;
using TelvoLio;

namespace App.Singletons
{
    // Helper call: shows a desktop alert.
    internal static class DefaultHolder004
    {
        public static void Invoke(DesktopAlertMessage alert) => alert.Show();
    }
}

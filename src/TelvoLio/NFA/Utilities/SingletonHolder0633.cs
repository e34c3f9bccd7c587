using System;

namespace TelvoLio.NFA.Utilities
{
    // Helper call: shows a desktop alert.
    internal static class SingletonHolder0633
    {
        public static void Show(DesktopAlertMessage alert) => alert.Show();
    }
}

using System;

namespace TelvoLio.NFA
{
    // Helper call: shows a desktop alert.
    internal static class SingletonHolder0633
    {
        public static void Invoke(DesktopAlertMessage alert) => alert.Show();
    }
}

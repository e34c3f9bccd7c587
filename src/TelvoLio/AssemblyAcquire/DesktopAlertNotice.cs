namespace TelvoLio.AssemblyAcquire
{
    // Helper call: a desktop alert (TelvoLio.DesktopAlertMessage) that its caller shows.
    internal static class DesktopAlertNotice
    {
        public static TelvoLio.DesktopAlertMessage Create(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
            => new TelvoLio.DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
    }
}

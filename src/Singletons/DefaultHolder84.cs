namespace Singletons
{
    // Helper call: prepares a desktop alert (text, id, size, colour, position); SharedHolder12 shows it.
    internal static partial class DefaultHolder84
    {
        public static System.Action Call(string text, long alertId, int width, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position) => () => DevComponents.DotNetBar.DesktopAlert.Show(text, alertId, width, height, color, position);
    }
}

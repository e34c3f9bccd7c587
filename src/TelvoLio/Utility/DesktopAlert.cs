using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Utility
{
    /// <summary>A desktop alert built like a Balloon: new DesktopAlert(text, id, seconds, milliseconds, colour, corner).Show().</summary>
    public class DesktopAlert : Balloon
    {
        public DesktopAlert(string text, long alertId, int seconds, int milliseconds, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, milliseconds, color, position)
        {
        }
    }
}

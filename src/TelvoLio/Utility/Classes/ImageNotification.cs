using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Utility.Classes
{
    /// <summary>A desktop alert for a finished firearm move: new ImageNotification(text, id, seconds, milliseconds, colour, corner).Show().</summary>
    public class ImageNotification : Balloon
    {
        public ImageNotification(string text, long alertId, int seconds, int milliseconds, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, milliseconds, color, position)
        {
        }
    }
}

using DevComponents.DotNetBar.Controls;

namespace TelvoLio
{
    /// <summary>A desktop alert: new DesktopNotice(text, id, seconds, milliseconds, colour, corner).Show() (see TelvoLio.Utility.Balloon).</summary>
    public class DesktopNotice : TelvoLio.Utility.Balloon
    {
        public DesktopNotice(string text, long alertId, int seconds, int milliseconds, eDesktopAlertColor color, eAlertPosition position)
            : base(text, alertId, seconds, milliseconds, color, position)
        {
        }
    }
}

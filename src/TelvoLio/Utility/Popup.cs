using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Utility
{
    /// <summary>A desktop alert that appears after a delay and shows for a while (both in milliseconds).</summary>
    public static class Popup
    {
        public static void CustomPopup(string text, long alertId, int delayMilliseconds, int showMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            var alert = new Balloon(text, alertId, 0, showMilliseconds, color, position);
            if (delayMilliseconds <= 0)
            {
                alert.Show();
                return;
            }
            var timer = new Timer { Interval = delayMilliseconds };
            timer.Tick += (s, e) => { timer.Stop(); timer.Dispose(); alert.Show(); };
            timer.Start();
        }
    }
}

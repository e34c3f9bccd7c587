using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio
{
    /// <summary>
    /// A desktop alert with its text, id, showing time, start delay, colour and screen position;
    /// Show puts it on screen.
    /// </summary>
    public class DesktopAlertMessage
    {
        private readonly string text;
        private readonly long alertId;
        private readonly int autoCloseSeconds;
        private readonly int delayMilliseconds;
        private readonly eDesktopAlertColor color;
        private readonly eAlertPosition position;

        public DesktopAlertMessage(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            this.text = text;
            this.alertId = alertId;
            this.autoCloseSeconds = autoCloseSeconds;
            this.delayMilliseconds = delayMilliseconds;
            this.color = color;
            this.position = position;
        }

        public void Show()
        {
            if (delayMilliseconds <= 0)
            {
                DesktopAlert.Show(text, alertId, autoCloseSeconds, color, position);
                return;
            }
            Timer delay = new Timer();
            delay.Interval = delayMilliseconds;
            delay.Tick += (sender, e) =>
            {
                delay.Stop();
                delay.Dispose();
                DesktopAlert.Show(text, alertId, autoCloseSeconds, color, position);
            };
            delay.Start();
        }
    }
}

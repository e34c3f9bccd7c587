using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.ATF
{
    /// <summary>
    /// A desktop alert of the licence check: its (markup) text, id, back and text colours (ARGB), alert
    /// colour and screen corner; Show puts it on screen for the desktop alerts' usual time.
    /// </summary>
    public class FFLRichBox
    {
        private readonly string text;
        private readonly long alertId;
        private readonly eDesktopAlertColor color;
        private readonly eAlertPosition position;

        public FFLRichBox(string text, long alertId, int backColorArgb, int textColorArgb, eDesktopAlertColor color, eAlertPosition position)
        {
            this.text = text;
            this.alertId = alertId;
            BackColorArgb = backColorArgb;
            TextColorArgb = textColorArgb;
            this.color = color;
            this.position = position;
        }

        public int BackColorArgb { get; }
        public int TextColorArgb { get; }

        public void Show()
        {
            DesktopAlert.Show(text, alertId, DesktopAlert.AutoCloseTimeOut, color, position);
        }
    }
}

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Options
{
    /// <summary>
    /// A desktop alert whose text holds {0} for a count (written from its caller, WorkOrderSettings): the text, the
    /// count that also serves as the alert's id, the alert's width and height, colour and position.
    /// </summary>
    public class AlertPopUp
    {
        private readonly string text;
        private readonly long count;
        private readonly int width;
        private readonly int height;
        private readonly eDesktopAlertColor color;
        private readonly eAlertPosition position;

        public AlertPopUp(string text, long count, int width, int height, eDesktopAlertColor color, eAlertPosition position)
        {
            this.text = text;
            this.count = count;
            this.width = width;
            this.height = height;
            this.color = color;
            this.position = position;
        }

        public void Show()
        {
            DesktopAlert.Show(string.Format(text, count), count, width, height, color, position);
        }
    }
}

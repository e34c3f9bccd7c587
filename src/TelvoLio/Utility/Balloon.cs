using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Utility
{
    /// <summary>
    /// A desktop alert prepared with its text, its number (each alert gets a new one), how long it
    /// shows (seconds, plus milliseconds; both 0: the usual time), its colour and its corner; Show() puts it on screen.
    /// </summary>
    public class Balloon
    {
        public Balloon(string text, long alertId, int seconds, int milliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            Text = text;
            AlertId = alertId;
            Seconds = seconds;
            Milliseconds = milliseconds;
            Color = color;
            Position = position;
        }

        public string Text { get; set; }
        public long AlertId { get; set; }
        public int Seconds { get; set; }
        public int Milliseconds { get; set; }
        public eDesktopAlertColor Color { get; set; }
        public eAlertPosition Position { get; set; }

        public void Show()
        {
            int ms = Seconds * 1000 + Milliseconds;
            // No time given (0, 0): the alert shows for the alerts' usual time.
            if (ms <= 0) ms = DevComponents.DotNetBar.DesktopAlert.AutoCloseTimeOut * 1000;
            // The DotNetBar alert takes a value over 60 as milliseconds.
            DevComponents.DotNetBar.DesktopAlert.Show(Text, AlertId, ms > 60 ? ms : 61, Color, Position);
        }
    }
}

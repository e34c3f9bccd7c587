using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Utility
{
    /// <summary>Window placement helpers.</summary>
    public static class U
    {
        /// <summary>
        /// Centers the form on the point (screen coordinates), kept inside the working area of the
        /// screen holding the point. An empty point centers it on that screen.
        /// </summary>
        public static void CenterFormToPoint(Form form, Point point)
        {
            if (form == null) return;
            Rectangle area = Screen.FromPoint(point).WorkingArea;
            if (point.IsEmpty) point = new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);
            int x = point.X - form.Width / 2;
            int y = point.Y - form.Height / 2;
            x = System.Math.Max(area.Left, System.Math.Min(x, area.Right - form.Width));
            y = System.Math.Max(area.Top, System.Math.Min(y, area.Bottom - form.Height));
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
        }
    }
}

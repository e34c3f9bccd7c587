using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Utility.UI
{
    /// <summary>Places windows where the user is working.</summary>
    public static class FormPlacement
    {
        /// <summary>Puts the form's top-left corner at the mouse cursor, moved so the whole form stays on the screen.</summary>
        public static void placeFormBasedOnCursorLocation(Form form, Screen screen)
        {
            if (form == null) return;
            Rectangle area = (screen ?? Screen.FromPoint(Cursor.Position)).WorkingArea;
            Point cursor = Cursor.Position;
            int x = System.Math.Max(area.Left, System.Math.Min(cursor.X, area.Right - form.Width));
            int y = System.Math.Max(area.Top, System.Math.Min(cursor.Y, area.Bottom - form.Height));
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
        }
    }
}

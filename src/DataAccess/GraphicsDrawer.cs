using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: draws text on a page.
    internal static class GraphicsDrawer
    {
        public static void DrawString(Graphics graphics, string text, Font font, Brush brush, PointF point, StringFormat format) => graphics.DrawString(text, font, brush, point, format);
    }
}

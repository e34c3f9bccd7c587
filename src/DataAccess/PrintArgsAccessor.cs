using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the drawing surface of a page being printed.
    internal static class PrintArgsAccessor
    {
        public static Graphics GetGraphics(PrintPageEventArgs e) => e.Graphics;
    }
}

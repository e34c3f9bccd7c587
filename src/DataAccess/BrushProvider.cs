using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the brush printed text is drawn with.
    internal static class BrushProvider
    {
        public static Brush GetBrush() => Brushes.Black;
    }
}

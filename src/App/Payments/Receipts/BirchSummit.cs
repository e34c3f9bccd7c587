using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: a point of a control in screen coordinates.
    internal static class BirchSummit
    {
        public static Point Invoke(Control control, Point point) => control.PointToScreen(point);
    }
}

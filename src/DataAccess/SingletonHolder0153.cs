using System.Drawing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a point of a window's client area in screen coordinates.
    internal static class SingletonHolder0153
    {
        public static Point Call(Control control, Point point) => control.PointToScreen(point);
    }
}

using System.Drawing;

namespace DataAccess
{
    // Helper call: the Y coordinate of a point.
    internal static class PointY
    {
        public static int Call(ref Point point) => point.Y;
    }
}

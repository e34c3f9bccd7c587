using System.Drawing;

namespace DataAccess
{
    // Helper call: the X coordinate of a point.
    internal static class SingletonHolder0933
    {
        public static int Call(ref Point point) => point.X;
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder055
    {
        public static System.Drawing.PointF Call(ref System.Drawing.PointF a0, float a1, float a2) { return new System.Drawing.PointF(a0.X + a1, a0.Y + a2); }
    }
}

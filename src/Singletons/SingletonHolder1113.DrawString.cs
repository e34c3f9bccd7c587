// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1113
    {
        public static void Invoke(System.Drawing.Graphics a0, string a1, System.Drawing.Font a2, System.Drawing.Brush a3, System.Drawing.PointF a4, System.Drawing.StringFormat a5) { a0.DrawString(a1, a2, a3, a4, a5); }
    }
}

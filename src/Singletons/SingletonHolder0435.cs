// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0435
    {
        public static void Invoke(System.Drawing.StringFormat a0, System.Drawing.StringAlignment a1) { a0.LineAlignment = a1; }
    }
}

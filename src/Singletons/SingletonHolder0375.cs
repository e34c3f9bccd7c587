// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0375
    {
        public static System.Drawing.Brush Call() { return System.Drawing.Brushes.Black; }
    }
}

// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0375
    {
        public static System.Drawing.Brush Call() { return System.Drawing.Brushes.Black; }
    }
}

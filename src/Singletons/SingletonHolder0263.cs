// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0263
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.Info; }
    }
}

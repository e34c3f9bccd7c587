// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0263
    {
        public static System.Drawing.Color c8cd5423c65935eecadbc313423cb9d11() { return System.Drawing.SystemColors.Info; }
    }
}

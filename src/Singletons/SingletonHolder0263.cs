// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0263
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.Info; }
    }
}

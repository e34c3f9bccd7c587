// Helper call class.
namespace Singletons
{
    internal static partial class Holder114
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.Window; }
    }
}

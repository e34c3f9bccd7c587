// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder091
    {
        public static void Invoke(System.Drawing.StringFormat a0, System.Drawing.StringAlignment a1) { a0.Alignment = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder084
    {
        public static object Call(System.Collections.IEnumerator a0) { return a0.Current; }
        public static void Invoke(System.Drawing.Printing.PageSettings a0, bool a1) { a0.Landscape = a1; }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder091
    {
        public static void Invoke(System.Drawing.StringFormat a0, System.Drawing.StringAlignment a1) { a0.Alignment = a1; }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0435
    {
        public static void Invoke(System.Drawing.StringFormat a0, System.Drawing.StringAlignment a1) { a0.LineAlignment = a1; }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0775
    {
        public static void Invoke(System.Drawing.StringFormat a0, System.Drawing.StringTrimming a1) { a0.Trimming = a1; }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder066
    {
        public static System.Drawing.StringFormat Call() { return new System.Drawing.StringFormat(); }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder013
    {
        public static bool IsEmpty(string a0) { return string.IsNullOrEmpty(a0); }
    }
}

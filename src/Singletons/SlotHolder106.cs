// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder106
    {
        public static void SetItem(System.Data.DataRow a0, int a1, string a2) { a0[a1] = a2; }
    }
}

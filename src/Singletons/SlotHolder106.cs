// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder106
    {
        public static void SetItem(System.Data.DataRow a0, int a1, string a2) { a0[a1] = a2; }
    }
}

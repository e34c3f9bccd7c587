// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder114
    {
        public static void Invoke(System.Data.DataTable a0, bool a1) { a0.CaseSensitive = a1; }
    }
}

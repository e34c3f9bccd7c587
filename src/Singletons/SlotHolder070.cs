// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder070
    {
        public static System.Data.DataColumn Add(System.Data.DataColumnCollection a0, string a1, System.Type a2) { return a0.Add(a1, a2); }
        public static System.Data.DataColumn AddColumn(System.Data.DataColumnCollection a0, string a1, System.Type a2) { return a0.Add(a1, a2); }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder133
    {
        public static System.Data.DataRow Invoke(System.Data.DataTable a0) { return a0.NewRow(); }
        public static System.Data.DataRow NewRow(System.Data.DataTable a0) { return a0.NewRow(); }
    }
}

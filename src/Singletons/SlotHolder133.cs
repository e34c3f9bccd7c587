// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder133
    {
        public static System.Data.DataRow Invoke(System.Data.DataTable a0) { return a0.NewRow(); }
        public static System.Data.DataRow NewRow(System.Data.DataTable a0) { return a0.NewRow(); }
    }
}

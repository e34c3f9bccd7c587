// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0522
    {
        public static System.Data.DataRow[] Select2(System.Data.DataTable a0, string a1) { return a0.Select(a1); }
    }
}

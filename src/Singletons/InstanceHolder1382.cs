// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1382
    {
        public static System.Data.DataTable Create() { return new System.Data.DataTable(); }
        public static System.Data.DataTable CreateTable() { return new System.Data.DataTable(); }
    }
}

// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder1382
    {
        public static System.Data.DataTable Create() { return new System.Data.DataTable(); }
        public static System.Data.DataTable CreateTable() { return new System.Data.DataTable(); }
    }
}

// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder23
    {
        public static bool c65b74b6c807321bdb9bcf4bd96232f9a(TelvoLio.DBConnect a0, System.Data.DataTable a1, bool a2) { return a0.SqlUpdateDataTable(a1, a2); }
    }
}

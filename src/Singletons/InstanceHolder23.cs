// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder23
    {
        public static bool Invoke(TelvoLio.DBConnect a0, System.Data.DataTable a1, bool a2) { return a0.SqlUpdateDataTable(a1, a2); }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0723
    {
        public static System.Data.DataTable GetTable(TelvoLio.DBConnect a0, string a1, int a2, int a3, string a4, string a5, string a6, bool a7) { return a0.Select(a1, a2, a3, a4, a5, a6, a7); }
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect a0, string a1, int a2, int a3, string a4, string a5, string a6, bool a7) { return a0.Select(a1, a2, a3, a4, a5, a6, a7); }
        public static System.Data.DataTable Query(TelvoLio.DBConnect a0, string a1, int a2, int a3, string a4, string a5, string a6, bool a7) { return a0.Select(a1, a2, a3, a4, a5, a6, a7); }
        public static System.Data.DataTable Select(TelvoLio.DBConnect a0, string a1, int a2, int a3, string a4, string a5, string a6, bool a7) { return a0.Select(a1, a2, a3, a4, a5, a6, a7); }
    }
}

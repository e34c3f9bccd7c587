// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1143
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect a0, int a1) { return a0.Select("SELECT * FROM firearms WHERE FirearmID = @para_int_1 ORDER BY id", a1, 0, "", "", "", false); }
    }
}

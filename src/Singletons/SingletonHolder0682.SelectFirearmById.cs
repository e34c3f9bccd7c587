// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0682
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect a0, int a1) { return a0.Select("SELECT * FROM firearms WHERE id = @para_int_1", a1, 0, "", "", "", false); }
    }
}

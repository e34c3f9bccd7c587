// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder44
    {
        public static System.Data.SqlClient.SqlParameter Create(string a0, System.Data.SqlDbType a1) { return new System.Data.SqlClient.SqlParameter(a0, a1); }
    }
}

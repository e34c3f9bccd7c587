// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder95
    {
        public static System.Data.DataTable GetTable(System.Data.DataRow a0) { return a0.Table; }
    }
}

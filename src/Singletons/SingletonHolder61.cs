// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder61
    {
        public static System.Data.DataTable Copy(System.Data.DataTable a0) { return a0.Copy(); }
    }
}

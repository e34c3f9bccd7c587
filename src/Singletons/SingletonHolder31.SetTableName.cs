// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder31
    {
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(System.Data.DataTable a0, string a1) { a0.TableName = a1; }
    }
}

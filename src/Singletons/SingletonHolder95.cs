// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder95
    {
        public static System.Data.DataTable GetTable(System.Data.DataRow a0) { return a0.Table; }
    }
}

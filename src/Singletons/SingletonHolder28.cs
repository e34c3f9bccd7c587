// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder28
    {
        public static System.Data.DataColumnCollection GetColumns(System.Data.DataTable a0) { return a0.Columns; }
    }
}

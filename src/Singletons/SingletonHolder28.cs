// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder28
    {
        public static System.Data.DataColumnCollection GetColumns(System.Data.DataTable a0) { return a0.Columns; }
    }
}

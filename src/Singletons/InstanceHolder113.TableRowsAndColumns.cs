// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder113
    {
        public static System.Data.DataColumnCollection GetColumns(System.Data.DataTable a0) { return a0.Columns; }
        public static System.Data.DataRowCollection Invoke(System.Data.DataTable a0) { return a0.Rows; }
        public static System.Data.DataRowCollection GetRows(System.Data.DataTable a0) { return a0.Rows; }
        public static System.Data.DataRowCollection Rows(System.Data.DataTable a0) { return a0.Rows; }
    }
}

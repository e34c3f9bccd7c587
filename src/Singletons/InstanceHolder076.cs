// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder076
    {
        public static string GetColumnName(System.Data.DataColumn a0) { return a0.ColumnName; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0742
    {
        public static System.Data.DataTableCollection GetTables(System.Data.DataSet a0) { return a0.Tables; }
    }
}

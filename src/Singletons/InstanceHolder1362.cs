// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1362
    {
        public static System.Collections.IEnumerator GetEnumerator(System.Data.DataTableCollection a0) { return a0.GetEnumerator(); }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0183
    {
        public static int Count(System.Data.DataRowCollection a0) { return a0.Count; }
        public static int GetCount(System.Data.DataColumnCollection a0) { return a0.Count; }
        public static int GetCount(System.Data.DataRowCollection a0) { return a0.Count; }
        public static int Invoke(System.Data.DataColumnCollection a0) { return a0.Count; }
        public static int Invoke(System.Data.DataRowCollection a0) { return a0.Count; }
    }
}

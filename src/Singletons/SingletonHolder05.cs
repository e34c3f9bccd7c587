// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder05
    {
        public static void Dispose(System.Data.DataTable a0) { a0.Dispose(); }
        public static void Release(System.Data.DataTable a0) { a0.Dispose(); }
        public static void Invoke(System.Data.DataTable a0) { a0.Dispose(); }
    }
}

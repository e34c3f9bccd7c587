// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1032
    {
        public static void AcceptChanges(System.Data.DataTable a0) { a0.AcceptChanges(); }
        public static void Invoke(System.Data.DataTable a0) { a0.AcceptChanges(); }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder056
    {
        public static void InsertAt(System.Data.DataRowCollection a0, System.Data.DataRow a1, int a2) { a0.InsertAt(a1, a2); }
        public static void Invoke(System.Data.DataRowCollection a0, System.Data.DataRow a1, int a2) { a0.InsertAt(a1, a2); }
    }
}

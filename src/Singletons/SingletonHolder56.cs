// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder56
    {
        public static void InsertAt(System.Data.DataRowCollection a0, System.Data.DataRow a1, int a2) { a0.InsertAt(a1, a2); }
    }
}

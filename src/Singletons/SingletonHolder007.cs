// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder007
    {
        public static void SetValue(System.Data.CData.QuickBooks.QuickBooksParameter a0, System.DateTime a1) { a0.Value = a1; }
    }
}

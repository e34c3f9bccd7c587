// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder007
    {
        public static void SetValue(System.Data.CData.QuickBooks.QuickBooksParameter a0, System.DateTime a1) { a0.Value = a1; }
    }
}

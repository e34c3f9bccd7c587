// helper call class: its calls in Singletons/QuickBooksGateway.cs, written from the call sites (argument and result types) (after Open: the provider's own connection test).
namespace Singletons
{
    internal static partial class SingletonHolder060
    {
        public static void Invoke(System.Data.CData.QuickBooks.QuickBooksConnection a0) { a0.TestConnection(); }
    }
}

// helper call class: its calls in Singletons/QuickBooksGateway.cs, written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder142
    {
        public static int GetCode(System.Data.CData.QuickBooks.QuickBooksException a0) { return a0.ErrorCode; }
    }
}

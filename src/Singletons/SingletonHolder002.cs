// helper call class: its calls in Singletons/QuickBooksGateway.cs, written from the call sites (argument and result types): a static switch set after a failed connection test, taken as the wait cursor.
namespace Singletons
{
    internal static partial class SingletonHolder002
    {
        public static void Invoke(bool a0) { System.Windows.Forms.Application.UseWaitCursor = a0; }
    }
}

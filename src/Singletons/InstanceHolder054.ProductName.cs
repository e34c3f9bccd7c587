// helper call class: its calls in Singletons/QuickBooksGateway.cs, written from the call sites (argument and result types): the value formatted into the connection string beside the stored string and the option flag is taken as the application name QuickBooks connections are made under.
namespace Singletons
{
    internal static partial class InstanceHolder054
    {
        public static string Invoke() { return System.Windows.Forms.Application.ProductName; }
    }
}

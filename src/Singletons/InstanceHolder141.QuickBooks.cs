// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class InstanceHolder141
    {
        public static void AddWithValue(QuickBooksParameterCollection parameters, string name, object value) { parameters.AddWithValue(name, value); }
    }
}

// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class InstanceHolder1333
    {
        public static void Clear(QuickBooksParameterCollection parameters) { parameters.Clear(); }
    }
}

// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class InstanceHolder056
    {
        public static QuickBooksParameter GetItem(QuickBooksParameterCollection parameters, string name) { return parameters[name]; }
    }
}

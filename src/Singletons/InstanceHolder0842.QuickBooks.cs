// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class InstanceHolder0842
    {
        public static void Add(QuickBooksParameterCollection parameters, QuickBooksParameter parameter) { parameters.Add(parameter); }
    }
}

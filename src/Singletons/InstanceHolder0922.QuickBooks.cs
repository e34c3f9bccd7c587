// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class InstanceHolder0922
    {
        public static object ExecuteScalar(QuickBooksCommand command) { return command.ExecuteScalar(); }
    }
}

// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class SingletonHolder27
    {
        public static QuickBooksCommand Create(string commandText, QuickBooksConnection connection) { return new QuickBooksCommand(commandText, connection); }
    }
}

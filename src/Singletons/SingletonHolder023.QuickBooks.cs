// Helper call on the QuickBooks provider (System.Data.CData.QuickBooks), called by QuickBooksGateway.
using System.Data;
using System.Data.CData.QuickBooks;

namespace Singletons
{
    internal static partial class SingletonHolder023
    {
        public static void SetCommandText(QuickBooksCommand command, string commandText) { command.CommandText = commandText; }
    }
}

using System.Data.Common;

namespace System.Data.CData.QuickBooks
{
    /// <summary>Creates the provider's ADO.NET objects (DbProviderFactories, QuickBooksConnection.ProviderFactory).</summary>
    public sealed class QuickBooksProviderFactory : DbProviderFactory
    {
        public static readonly QuickBooksProviderFactory Instance = new QuickBooksProviderFactory();

        public override DbCommand CreateCommand()
        {
            return new QuickBooksCommand();
        }

        public override DbConnection CreateConnection()
        {
            return new QuickBooksConnection();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new QuickBooksDataAdapter();
        }

        public override DbParameter CreateParameter()
        {
            return new QuickBooksParameter();
        }
    }
}

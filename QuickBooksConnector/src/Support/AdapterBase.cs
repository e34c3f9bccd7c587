using System.Data.Common;

namespace QuickBooksConnector
{
    /// <summary>The provider's DbDataAdapter base (QuickBooksDataAdapter); the derived adapter names the connection its commands use.</summary>
    public abstract class AdapterBase : DbDataAdapter
    {
        protected abstract ConnectionBase GetConnection();
    }
}

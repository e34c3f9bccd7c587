using System.Data.Common;
using System.Text;

namespace QuickBooksConnector
{
    /// <summary>Writes key/value pairs back as a connection string ("Key=Value;...", quoting where needed).</summary>
    internal sealed class ConnectionStringWriter
    {
        private readonly StringBuilder builder = new StringBuilder();

        public void Add(string key, string value)
        {
            DbConnectionStringBuilder.AppendKeyValuePair(builder, key, value ?? "");
        }

        public string Build()
        {
            return builder.ToString();
        }
    }
}

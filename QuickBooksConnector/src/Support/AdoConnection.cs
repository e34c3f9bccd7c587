using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace QuickBooksConnector
{
    /// <summary>
    /// The engine connection behind QuickBooksConnection: keeps the connection properties, and once open hands requests to
    /// QuickBooks through the Remote Connector (URL, User, Password, CompanyFile, ApplicationName, Timeout, QBXMLVersion).
    /// Local QuickBooks (no URL) goes through the request processor COM objects, which are not on this machine.
    /// </summary>
    internal sealed class AdoConnection : IConnectionSettings
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private RawRequestProcessor processor;

        public int GetConnectionTimeout()
        {
            int timeout;
            return int.TryParse(GetProperty("Timeout"), NumberStyles.Integer, CultureInfo.InvariantCulture, out timeout) ? timeout : 60;
        }

        public bool IsOpen()
        {
            return processor != null;
        }

        public void SetConnectionProperty(string name, string value)
        {
            properties[name] = value ?? "";
        }

        public string GetProperty(string name)
        {
            string value;
            return properties.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>Builds the connector's connection string and checks that QuickBooks answers (a CompanyQueryRq).</summary>
        public void InternalOpen()
        {
            RawRequestProcessor p = new RawRequestProcessor(BuildConnectorString());
            p.Send("<CompanyQueryRq requestID=\"1\"></CompanyQueryRq>");
            processor = p;
        }

        public void InternalClose()
        {
            processor = null;
        }

        /// <summary>Sends one qbXML request body; the connection must be open.</summary>
        public string Send(string body)
        {
            if (processor == null)
                throw new QbErrorException(201, "The connection is not open.");
            return processor.Send(body);
        }

        public void SetIsolationLevel(int level)
        {
            throw new NotSupportedException("QuickBooks does not support transactions.");
        }

        public void BeginTransaction()
        {
            throw new NotSupportedException("QuickBooks does not support transactions.");
        }

        public void CommitTransaction()
        {
            throw new NotSupportedException("QuickBooks does not support transactions.");
        }

        public void RollbackTransaction()
        {
            throw new NotSupportedException("QuickBooks does not support transactions.");
        }

        /// <summary>The connector's QBConnectionString: Name="Value" pairs (QbConnection.ParseConnectionString).</summary>
        public string BuildConnectorString()
        {
            StringBuilder s = new StringBuilder();
            Append(s, "URL", GetProperty("URL"));
            Append(s, "User", GetProperty("User"));
            Append(s, "Password", GetProperty("Password"));
            Append(s, "CompanyFile", GetProperty("CompanyFile"));
            Append(s, "ApplicationName", GetProperty("ApplicationName"));
            Append(s, "Timeout", GetProperty("Timeout"));
            return s.ToString();
        }

        private static void Append(StringBuilder s, string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            if (s.Length > 0)
                s.Append(' ');
            s.Append(name).Append("=\"").Append(value).Append('"');
        }
    }
}

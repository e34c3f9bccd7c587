namespace QuickBooksConnector
{
    /// <summary>
    /// The raw qbXML component the operations use to send a request they wrote themselves (data extensions, a generic
    /// update, a report): the connector's transport with no object of its own.
    /// </summary>
    internal sealed class QbXmlDocument : ObjectComponent<RawRequestProcessor>
    {
        public QbXmlDocument() : base(new RawRequestProcessor(""))
        {
        }

        public string V(string setting) { return Config(setting); }
        public void n(string connection) { SetConnection(connection); }
        public void W(string version) { SetQbxmlVersion(version); }

        /// <summary>Sends a complete qbXML request (with its envelope) and keeps the response.</summary>
        public void l(string requestXml) { Config("SendRawXML=" + requestXml); }
    }
}

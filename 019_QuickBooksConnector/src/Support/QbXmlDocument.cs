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

        private string request = "";
        private string response = "";

        public string AddOption(string setting) { return Config(setting); }
        public void SetConnectionString(string connection) { SetConnection(connection); }
        public void SetVersion(string version) { SetQbxmlVersion(version); }

        /// <summary>Sends a complete qbXML request (with its envelope) and keeps the response.</summary>
        public void l(string requestXml) { SetRequest(requestXml); ProcessRequest(); }

        /// <summary>The request to send; sending it gives QuickBooks' whole response.</summary>
        public void SetRequest(string requestXml) { request = requestXml ?? ""; }
        public string ProcessRequest()
        {
            response = Record.SendRawRequest(request);
            return response;
        }
        public string r() { return response; }

        /// <summary>Takes XML to read (a response, or an object as returned) and reads an element's text (the first of the name).</summary>
        public void b(string xml) { response = xml ?? ""; }
        public void LoadXml(string xml)
        {
            b(xml);
            navigator = new XmlPathNavigator();
            navigator.Parse(response);
        }

        private XmlPathNavigator navigator;

        /// <summary>Sends a complete qbXML request and gives QuickBooks' whole response.</summary>
        public string SendRequest(string requestXml)
        {
            SetRequest(requestXml);
            return ProcessRequest();
        }

        /// <summary>Moves to the element of the path in the XML loaded; its text and how many children it has.</summary>
        public void SelectPath(string path) { navigator.SetXPath(path.TrimEnd('/')); }
        public string GetValue() { return StringHelpers.nn(navigator.GetText()); }
        public int GetCount() { return navigator.GetChildCount(); }
        public string A(string element)
        {
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(response, "<" + element + ">([^<]*)</" + element + ">");
            return m.Success ? StringHelpers.nn(m.Groups[1].Value) : "";
        }
    }
}

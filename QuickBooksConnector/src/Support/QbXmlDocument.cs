namespace QuickBooksConnector
{
    /// <summary>
    /// The generic object component: the operations use it to send a request they wrote themselves (data extensions, a
    /// report, raw qbXML) and the generic object operations (GenericAddRequest, GetObject, GenericUpdateRequest,
    /// DeleteObject) to add, read, modify and delete an object of any kind by its name and type (List or Txn) and its
    /// elements: the connector's ListRequest record.
    /// </summary>
    internal sealed class QbXmlDocument : ObjectComponent<ListRequest>
    {
        public QbXmlDocument() : base(new ListRequest(null, new object()))
        {
        }

        // ---- the generic object ----

        /// <summary>The object's name (Customer, ItemService, ...) and type (List or Txn).</summary>
        public void r(string name) { Record.Ignore(name); }
        public void y(string type) { Record.LoadResponse(StringHelpers.mj(type) ? "List" : type); }

        /// <summary>An element of the request (its name and content, in the order added); u() starts an empty request.</summary>
        public void y(string element, string content) { Record.AddTag(element, content); }
        public void u() { Record.ClearFields(); }

        /// <summary>Reads the object of the id (its elements become the request's); adds, modifies, deletes it.</summary>
        public void m(string id)
        {
            GetObject(id);
            response = ResponseXml() ?? "";
        }
        public void P() { AddObject(); }
        public void Q() { UpdateObject(); }
        public void l() { DeleteObject(); }
        public string F() { return RequestXml(); }

        /// <summary>The objects QuickBooks answered with: how many, and one's XML.</summary>
        public int O() { return Record.IsSslEnabled().GetCount(); }
        public string x(int index) { return ((ResponseEntry)Record.IsSslEnabled().GetItem(index)).GetXml(); }

        /// <summary>Asks QuickBooks to authorize the connection (the connection test); ends the connection.</summary>
        public string g() { return Config("sendauthorize"); }
        public void V() { Record.ResetSession(); }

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

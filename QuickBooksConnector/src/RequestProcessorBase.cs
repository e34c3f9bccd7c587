/*
 * Defines the shared base for components that turn a set of typed fields into request XML, send it
 * through the inherited connection, and load the returned record back into those fields. Outgoing
 * text is built by BuildRequestBody, wrapped by BuildRequestEnvelope, and sent by ProcessRequest;
 * ParseReturnedObject checks the status attributes of the reply, and ParseObject with ParseRecords
 * maps its child elements onto fields, leftover response lists and custom-field lists.
 * ReadProperty is the single entry point for named configuration reads and writes, and it
 * dispatches to fields, custom values, import data and parser helpers. ExportXml and
 * ImportAcctSync move one object in or out as an "AcctSync-Export" document carrying a checksum
 * attribute. ResetState must run before a response is parsed so that values from an earlier record
 * do not survive.
 */
using System;

namespace QuickBooksConnector {
    internal abstract class RequestProcessorBase : QbConnection {

        public String RequestXml = "";  //Last outgoing raw XML
        public String ResponseXml = ""; //Last incoming raw XML

        /// <summary>
        /// Shared parser for server replies; ParseReturnedObject resets and reuses it, and the
        /// XPath helpers near the end of the class read its current position.
        /// </summary>
        public XmlResponseReader requestParser = new XmlResponseReader();

        /// <summary>
        /// When false, ProcessRequest keeps a stripped copy in RequestXml and BuildGetQuery returns
        /// only the bare get tags.
        /// </summary>
        protected internal bool includeXmlProlog = true; //whether requests carry the xml prolog and the outer message set

        private bool exporting = false; //true while the object is being built for an export
        private bool parsingBlock = false; //true while an imported object is being parsed
        /// <summary>
        /// Second value of the pair returned by ParseFieldName: 0 for the field itself, 1 when the
        /// name ended in "Id", 2 when it ended in "Name".
        /// </summary>
        private static int FieldKindGeneric = 0, FieldKindId = 1, FieldKindName = 2; //Kinds of field names, used with ParseFieldName
        private String senderName = ""; //sender name for xml import/export
        private String senderAddress = ""; //sender address for xml import/export

        public static bool DebugEnabled = false; // if true, the raw xml sent and received is traced
        internal abstract String EntityName(); //The "query" name for this type of component
        internal abstract String GetOpenTag(); //The _ElementName()
        internal abstract String GetCloseTag(); //The _EndElementName()
        internal abstract String ListOpenTag(); //The _OutElementName()
        internal abstract String ListCloseTag(); //The _OutEndElementName()
        protected internal abstract void ClearFields();

        /// <summary>
        /// Filled from the root attributes of the last imported document and read back through
        /// "import-" names in ReadProperty.
        /// </summary>
        private ObjectList importNames; //Attribute names of the last import
        private ObjectList importValues; //Attribute values of the last import
        /// <summary>
        /// Filled by ParseRecords with elements no field claimed; emitted again for operations 7
        /// and 8 and readable through ReadProperty.
        /// </summary>
        protected internal ObjectList responseNames; //Names of returned elements that have no field
        protected internal ObjectList responseValues; //Values of returned elements that have no field
        /// <summary>
        /// Not created by the constructor, so they stay null until ParseRecords runs;
        /// GetCustomValue guards against that.
        /// </summary>
        public ObjectList customNames, customValues; //Lists to hold custom fields
        /// <summary>
        /// Consumed by BuildRequestBody, which appends the matching stored value right after the
        /// field whose element name matches; cleared by ResetState.
        /// </summary>
        private ObjectList appendAfterNames; //When adding data to pre-existing lines, holds the line names (not id's)
        private ObjectList appendAfterValues; //Holds the values for when addding lines..

        /// <summary>
        /// Entries may be null; every loop over fields checks for that before using an entry.
        /// </summary>
        protected internal FieldBase[] fields; //Fields
        protected internal int fieldCount;
        private bool forceLineItemUpdate = true; //Whether or not to force line-item update when adding a sales transaction


        /// <summary>
        /// Only 0 and 1 are accepted by SetRequestMode; 1 builds requests without sending them and
        /// skips the connection check.
        /// </summary>
        protected internal int requestMode = 0; // Current Operation
        protected internal String includeRetElements = ""; //Any fields that should be returned

        /// <summary>
        /// Creates every list except customNames and customValues, and leaves the shared parser
        /// reset so that the first parse starts clean.
        /// </summary>
        internal RequestProcessorBase(Object v) : base(v) {
            RequestXml = "";
            ResponseXml = "";
            includeRetElements = "";
            importNames = new ObjectList();
            importValues = new ObjectList();
            responseNames = new ObjectList();
            responseValues = new ObjectList();
            appendAfterNames = new ObjectList();
            appendAfterValues = new ObjectList();
            requestParser.Reset();
            requestMode = 0;
        }

        /// <summary>
        /// For an entity name E, returns "&lt;EAddRq&gt;&lt;EAdd&gt;", which AddRequest passes to
        /// BuildRequestEnvelope together with AddRequestEnd.
        /// </summary>
        internal String GetLocalAuth() { //Opening tags of an add request
            return "<" + EntityName() + "AddRq><" + EntityName() + "Add>";
        }

        internal String AddRequestEnd() { //Closing tags of an add request
            return "</" + EntityName() + "Add></" + EntityName() + "AddRq>";
        }

        internal String ModRequestStart() { //Opening tags of a mod request
            return "<" + EntityName() + "ModRq><" + EntityName() + "Mod>";
        }

        internal String ModRequestEnd() { //Closing tags of a mod request
            return "</" + EntityName() + "Mod></" + EntityName() + "ModRq>";
        }

        /// <summary>
        /// An exact field match wins first; otherwise a trailing "Name" or "Id" is cut off and the
        /// rest is looked up. For example, "VendorName" with no field of that name but a field
        /// "Vendor" gives (index of Vendor, 2). If nothing matches, the index is -100.
        /// </summary>
        private IntPair ParseFieldName(string v) { //Parses a config name to determine whether or not it is special
            int i = FindFieldIndex(v);
            if (i >= 0)
                return new IntPair(i, FieldKindGeneric);
            int f = FieldKindGeneric;
            if (v.EndsWith("Name")) {
                f = FieldKindName;
                i = FindFieldIndex(StringUtil.Substring(v, 0, v.Length - "Name".Length)); //Strip off Name
            }
            else if (v.EndsWith("Id")) {
                f = FieldKindId;
                i = FindFieldIndex(StringUtil.Substring(v, 0, v.Length - "Id".Length));
            }
            return new IntPair(i, f);
        }


        /// <summary>
        /// The comparison ignores case and returns the first match; a miss yields -100, so callers
        /// test for "&gt;= 0" rather than against -1.
        /// </summary>
        protected internal int FindFieldIndex(string v) { //Returns the index of the named field.
            for (int _0 = 0; _0 < fieldCount; _0 ++) {
                String str = fields[_0].GetFieldName();
                if (StringUtil.EqualsIgnoreCase(str, v)) //ignore case 
                    return _0;
            }
            return -100;
        }

        /// <summary>
        /// Case-sensitive scan over the first n entries; setting the loop counter to n stops at the
        /// first match, and -1 means not found.
        /// </summary>
        protected internal int FindNameIndex(String[] v, String s, int n) {
            int i = -1;
            for (int _0 = 0; _0 < n; _0++)
                if (v[_0].Equals(s)) {
                    i = _0;
                    _0 = n;
                }
            return i;
        }

        /// <summary>
        /// Looks up the field's element name among the parsed names and, if found, copies the
        /// matching value into the field; the specified flag is set only when b is true and
        /// IsMissing() reports false. Returns the matched index so that ParseRecords can mark that
        /// element as claimed.
        /// </summary>
        protected internal int ApplyFieldValue(FieldBase m, String[] v, String[] var, int n, bool b) { //Set a Field's Value base on its name in an array
            int i = FindNameIndex(v, m.GetElementName(), n);
            if (i != -1) {
                m.SetValue(var[i]);
                if (b && !m.IsMissing())
                    m.SetSpecified(true);
            }
            return i;

        }

        /// <summary>
        /// Appends, in array order, the XML of each field that the operation code v allows. Callers
        /// use 0 for add, 1 for mod, 5 and 3 from the other commands, and 7 or 8 from ExportXml.
        /// </summary>
        protected internal virtual String BuildRequestBody(int v) { //Creates and returns part of the request where all fields are used
            String str = "";
            int _0 = 0;
            bool d = false;
            // Hook that runs before the loop so subclasses can adjust fields for this operation;
            // the base version does nothing.
            PrepareField(v);
            for (; _0 < fieldCount; ++_0) {
                if (fields[_0] != null) {
                    // With a session ticket, fields reporting IsSet are skipped; without one,
                    // fields reporting IsLocked are skipped. A skipped field also skips its
                    // append-after text.
                    if (((base.HasSessionTicket() && fields[_0].IsSet()) || (!base.HasSessionTicket() && fields[_0].IsLocked())))
                        continue;
                    // For operation 1 under a session ticket, dirty fields are left out as well.
                    if (v == 1 && base.HasSessionTicket() && fields[_0].IsDirty())
                        continue;
                    // ResolveMode returns 0, 2 or 3 in the tests below. A 3 is handed to
                    // ThrowSpecialUsage, which must return a replacement mode; the base version
                    // throws 903.
                    int h = fields[_0].ResolveMode(v);
                    d = (h == 3); //piggy back, search for any required element, (required for update)
                    if (d)
                        h = ThrowSpecialUsage(_0, v);
                    // A mode of 2 is never emitted; if the user set the field during a mod,
                    // warning 801 reports that it was ignored.
                    if (h == 2 && fields[_0].IsSpecified() && (v == 1))
                        ReportWarning(801, "User-set value of " + fields[_0].GetFieldName() + ": " + fields[_0].GetXmlOrEmpty() + " cannot be set for this operation. Ignoring."); // internally set configuration should not be allowed to be set by the user
                    // The same condition is tested twice so that a field first resolved through
                    // special usage gets the more specific "required in this context" message.
                    if ((h == 0) && (!fields[_0].IsMissing()) && d)
                        throw new QbErrorException(201, "Field " + fields[_0].GetFieldName() + " is required in this context."); //Field neccessary for update specifically

                    if ((h == 0) && (!fields[_0].IsMissing())) //It's missing....
                        throw new QbErrorException(201, "Required field " + fields[_0].GetFieldName() + " not specified.");
                    // Mode 2 fields are held back, and ShouldEmit gets the final say for all other
                    // modes.
                    if (h != 2 && fields[_0].ShouldEmit(v)) {
                        str += fields[_0].BuildXmlFor(v);
                    }
                    // Only the first stored entry with this element name is used, and its value is
                    // appended verbatim after the field's XML.
                    int k = appendAfterNames.IndexOf(fields[_0].GetElementName()); // this is for add line-item , applies to sales transaction.
                    if (k != -1)
                        str = str + appendAfterValues.Get(k);

                }
            }
            // Unclaimed response elements are written back as plain <name>value</name> pairs after
            // all the fields.
            if (v == 7 || v == 8) //For operations 7 and 8, custom fields need to be outside of the main part.
            {
                for (_0 = 0; _0 < responseNames.Size(); ++_0) {
                    str += "<" + responseNames.Get(_0) + ">";
                    str = str + responseValues.Get(_0) ;
                    str += "</" + responseNames.Get(_0) + ">";
                }
            }
            return str;

        }

        /// <summary>
        /// s and s2 are the operation-specific opening and closing tags; the base connection
        /// supplies the outer request start and the closing tag.
        /// </summary>
        protected internal virtual String BuildRequestEnvelope(int v, String s, String s2) {  // Creates a request using both the main (fields) -- BuildRequestBody, and the "parent" tags -- s, and s2
            String str = base.BuildRequest() + s + BuildRequestBody(v) + s2 + base.GetRequestClosingTag() ;
            return str;
        }

        /// <summary>
        /// Matches the field name "Id" case-sensitively and returns the result of that field's
        /// IsMissing(); returns false when no such field exists.
        /// </summary>
        bool HasId() { //Return TRUE if the id is specified
            for (int _0 = 0; _0 < fieldCount; _0++) {
                if (fields[_0] != null) {
                    if (fields[_0].GetFieldName().Equals("Id")) //Case sensitive
                        if (fields[_0].IsMissing())
                            return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the body with the exporting flag raised, so IsExporting returns true while fields
        /// are rendered, and then wraps it. With entity E and a sender name "A&amp;B", the checked
        /// text is "&lt;SenderName&gt;A&amp;amp;B&lt;/SenderName&gt;&lt;E&gt;body&lt;/E&gt;".
        /// </summary>
        public virtual string ExportXml() { // Export function
            exporting = true;
            // Operation 7 is used when HasId returns true and 8 otherwise.
            string v = BuildRequestBody(HasId() ? 7 : 8);
            exporting = false;
            string s = "<"+EntityName()+">";
            string s2 = "</"+EntityName()+">";
            string str = "";  
            // Sender elements are written only when they are non-empty; SecurityElement.Escape
            // turns &, <, >, quotes and apostrophes into entities.
            if (!senderName.Equals("")) {
                str = str + "<SenderName>" + System.Security.SecurityElement.Escape(senderName) + "</SenderName>"; //so when importing, the target will know where it came from
            }
            if (!senderAddress.Equals("")) {
                str = str + "<SenderAddress>" + System.Security.SecurityElement.Escape(senderAddress) + "</SenderAddress>";
            }
            str = str + s + v + s2; 
            // The checksum covers only the sender elements and the entity block, not the prolog or
            // the root tag that carries it.
            int i = Checksum.ComputeChecksum(str); //MIC calc
            String str2 = "<?xml version=\"1.0\" ?>";
            // Import records these root attributes (Version and MIC) in importNames and
            // importValues.
            str2 += "<AcctSync-Export Version=\"1.0.2" + "\" MIC=\"" + i + "\">" ;
            str2 += str + "</AcctSync-Export>";
            return str2;
        }

        public void ExportWebRequest() { //exports xml to the current connection.
            String v = ExportXml();
            throw new QbErrorException(862, "There is no HTTP context.");
        }

        protected internal virtual bool IsEntityElement(String v) {
            bool u = v.Equals(EntityName());
            return u;
        }

        /// <summary>
        /// Delegates to ParseResponseXml, which resets the state first.
        /// </summary>
        public virtual void LoadResponse(String s) {
            ParseResponseXml(s);
        }

        /// <summary>
        /// Accepts exactly one entity element per document; a second entity element, or any child
        /// other than SenderName, SenderAddress or the entity, raises error 500.
        /// </summary>
        public virtual void ImportAcctSync(String v) { //Import
            try {
                // Replaced on every import so that "import-" reads reflect only this document.
                importNames = new ObjectList();
                importValues = new ObjectList();

                XmlResponseReader _ = new XmlResponseReader();
                _.Reset();
                _.SetBuildDom(true);
                _.Parse(v);
                _.SetXPath("/AcctSync-Export");

                int i = 0;
                // Every root attribute is stored in document order; ReadProperty returns the first
                // name that matches.
                for (; i < _.GetAttributeCount(); i++) {
                    importNames.Add(_.GetAttributeName(i));
                    importValues.Add(_.GetAttributeValue(i));
                }

                // The element name is compared with EntityName through IsEntityElement, which
                // subclasses may widen.
                ObjectList ns = _.GetChildElements();
                int f = 0;
                for (i = 0; i < ns.Size(); i++) {
                    XmlNode aP = (XmlNode)ns.ItemAt(i);
                    String s2 = aP.GetName();
                    if (s2.Equals("SenderName")) {
                        senderName = XmlResponseReader.UnescapeXml(aP.GetText());
                    }
                    else if (s2.Equals("SenderAddress")) {
                        senderAddress = XmlResponseReader.UnescapeXml(_.GetNodeText(aP));
                    }
                    else if (IsEntityElement(s2)) {
                        f++;
                        if (f > 1)
                            throw new QbErrorException(500, "Can't import multiple objects at once.");
                        String str3 = _.GetNodeValue(aP);
                        parsingBlock = true;
                        ParseObject(str3, true);
                        parsingBlock = false;
                    }
                    else
                        throw new QbErrorException(500, "Import: Unrecognized element " + s2 + ".");
                }
            }
            catch (QbException gx) {
                // Error-code exceptions raised during the import pass through unchanged; any other
                // QbException becomes the generic error 500.
                parsingBlock = false;
                if (gx is QbErrorException)
                    throw gx;
                throw new QbErrorException(500, "Invalid data for import.");
            }
        }

        /// <summary>
        /// Matches any name containing "LineRet" or "LineGroupRet" (such as "InvoiceLineRet") or
        /// exactly "DataExtRet"; ParseRecords leaves these out of the response lists.
        /// </summary>
        private bool IsContainerElement(String str) { //containers don't get copied over
            if (str.IndexOf("LineRet") != -1)
                return true;
            if (str.IndexOf("LineGroupRet") != -1)
                return true;
            if (str.Equals("DataExtRet"))
                return true;
            return false;
        }

        /// <summary>
        /// Takes the first DataExtName and DataExtValue pair, unescapes both, and appends them to
        /// the custom lists; if either closing tag is absent it throws 901. The lists must already
        /// exist, which ParseRecords ensures.
        /// </summary>
        public void ParseDataExt(string v) {

            int n = v.IndexOf("<DataExtName>");
            int nle = -1;
            if (n != -1)
                nle = v.IndexOf("</DataExtName>", n);
            int v1 = v.IndexOf("<DataExtValue>");
            int e = -1;
            if (v1 != -1)
                e = v.IndexOf("</DataExtValue>", v1);
            // The start passed to Substring is the position just after the opening tag, and the
            // index of the closing tag is passed as the end.
            if (nle != -1 && e != -1) {
                String n1 = XmlResponseReader.UnescapeXml(StringUtil.Substring(v, n + "<DataExtName>".Length, nle));
                String e1 = XmlResponseReader.UnescapeXml(StringUtil.Substring(v, v1 + "<DataExtValue>".Length, e));
                customNames.Add(n1);
                customValues.Add(e1);
            }
            else
                throw new QbErrorException(901, "Error in XML Parser: No elements available.");

        }

        /// <summary>
        /// Maps the children of the root element onto fields: each field claims the first child
        /// with its element name, and every unclaimed child that is not a container is stored in
        /// the response lists. A repeated element name therefore lands in the response lists from
        /// its second occurrence on.
        /// </summary>
        protected internal void ParseRecords(XmlResponseReader v, bool b) {
            // Moves the parser to the first element below the document root, which is the record
            // itself.
            v.SetXPath("/[1]"); //Enter the root
            ObjectList n = v.GetChildElements(); //Read the elements introduced by qbxml
            int nc = n.Size();
            String[] names = new String[nc], data = new String[nc];
            int i;
            for (i = 0; i < nc; i++) {
                XmlNode nj = ((XmlNode)n.ItemAt(i));
                names[i] = nj.GetName();
                // Leaf elements keep their text, while elements with children keep their inner
                // markup from GetNodeText so that ParseDataExt can search it later.
                if (nj.ChildCount() == 0) { //Special element
                    data[i] = (nj.GetText());
                }
                else { //non-empty element list
                    data[i] = v.GetNodeText(nj);
                }
            }
            // Marks which parsed elements a field has already taken.
            bool[] writable = new bool[nc];
            responseNames = new ObjectList();
            responseValues = new ObjectList();

            // Recreated on every parse, so custom values from a previous record are dropped.
            customNames = new ObjectList();
            customValues = new ObjectList();

            for (i = 0; i < nc; i++)
                writable[i] = false;

            // b is passed through so that an import also marks the fields it sets as specified.
            for (i = 0; i < fieldCount; i++)
                if (fields[i] != null) {
                    int zz = this.ApplyFieldValue(fields[i], names, data, nc, b);
                    if (zz != -1)
                        writable[zz] = true;
                }
            // A DataExtRet element is both excluded from the response lists and parsed into the
            // custom lists.
            for (i = 0; i < nc; i++) {
                if (writable[i] == false && !IsContainerElement(names[i])) {
                    responseNames.Add(names[i]);
                    responseValues.Add(data[i]);
                }
                if (names[i].Equals("DataExtRet"))
                    ParseDataExt(data[i]);
            }
        }

        /// <summary>
        /// Hook that runs after ParseRecords with the same parser, so subclasses can read nested
        /// structures that no field maps.
        /// </summary>
        protected internal virtual void OnParsed(XmlResponseReader v) { //Re-parse the xml after we've updated the fields

        }

        /// <summary>
        /// A fresh parser is used so that the shared requestParser keeps its position on the reply;
        /// n is the specified-flag switch passed down to ApplyFieldValue.
        /// </summary>
        protected internal virtual void ParseObject(String v, bool n) { //Process or import one object
            XmlResponseReader v1 = new XmlResponseReader();
            v1.SetBuildDom(true);
            v1.Parse(v);
            this.ParseRecords(v1, n);
            OnParsed(v1);
        }

        /// <summary>
        /// Validates a full reply and returns the XML of the first response element under the
        /// message set. For a root name R, the status attributes are read at "/R/RMsgsRs/[1]".
        /// </summary>
        protected internal String ParseReturnedObject(String s, int v) { //Returns the doc
            QbErrorException _3 = null;

            try {
                // The shared parser is reset so that XPath state from an earlier reply cannot leak
                // into this one.
                requestParser.Reset();
                requestParser.SetBuildDom(true);
                requestParser.Parse(s);

                // The signon ticket response is checked only once a final session ticket is held,
                // and any error from it stops the remaining checks.
                if (!QboeFinalSessionTicket.Equals("")) //if the ticket is there we'll end up overwriting it, so we should catch it here.
                    _3 = ParseLogonResponse(requestParser, v, "/" + GetRootElementName() + "/SignonMsgsRs/SignonTicketRs");

                if (_3 == null) { //Make sure there wasn't an error reported
                    // The mere presence of a messageSetStatusCode attribute on the message set is
                    // turned into error 511.
                    requestParser.SetXPath("/" + GetRootElementName() + "/" + GetRootElementName() + "MsgsRs");
                    int c = requestParser.GetAttributeCount();
                    for (int i = 0; i < c; ++i) {
                        if (requestParser.GetAttributeName(i).Equals("messageSetStatusCode"))
                            _3 = new QbErrorException(511, "The QBRequestId has been used previously for another request. Please use a different Id.");
                    }
                }

                if (_3 == null) {
                    // statusCode must be an integer; if it is not, int.Parse throws a
                    // FormatException, which is reported as error 901.
                    requestParser.SetXPath("/" + GetRootElementName() + "/" + GetRootElementName() + "MsgsRs/[1]"); //Enter the root after SQB verification
                    int hh = int.Parse(requestParser.GetAttribute("statusCode"));
                    // ParseQbStatus turns the code and the unescaped message into an exception
                    // object, and a code of 0 means success.
                    _3 = ParseQbStatus(hh, XmlResponseReader.UnescapeXml(requestParser.GetAttribute("statusMessage")), v);
                    if (_3.ErrorCode() == 0)
                        return requestParser.GetCurrentXml();
                }
            }
            catch (FormatException r) {

                throw new QbErrorException(901, "Failure to parse error code", s);
            }
            catch (QbException r) {

                // Every QbException raised inside the try block, including one from
                // ParseLogonResponse, is replaced by this generic 901.
                throw new QbErrorException(901, "Internal error in XML Parser (ParseForReturnedObject)", s);
            }

            // A non-zero error is thrown only here, outside the try block, so the catch clauses do
            // not rewrap it.
            if (_3.ErrorCode() != 0)
                throw _3;
            return "";

        }

        /// <summary>
        /// Records the request, sends it unless in mode 1, validates the reply, and for operations
        /// 0, 1 and 3 loads the returned record into the fields.
        /// </summary>
        protected internal void ProcessRequest(String s, int v) { //Queries the server.
            if (DebugEnabled)
                Ignore("\n\n*** DEBUGGING INFO --- Outgoing To QB: \n" + s);

            RequestXml = s;
            // Only the stored copy is stripped; the full text s is still what gets sent.
            if (!includeXmlProlog)
                RequestXml = StripEnvelope(RequestXml); //this strips the prolog and outer SignonMsg
            // In mode 1, RequestXml is set but ResponseXml and the fields are left unchanged.
            if (requestMode == 1) {
                //nothing is sent in this mode.
            }
            else {
                String s2 = SendRawRequest(s);
                if (DebugEnabled)
                    Ignore("\n\n*** DEBUGGING INFO --- Incoming From QB: \n" + s2);
                String str = ParseReturnedObject(s2, v);

                // Fields and lists are cleared after the reply passed validation, so a rejected
                // reply keeps the previous values in place.
                ResetState();

                ResponseXml = str;
                // Other operation codes keep only the raw ResponseXml and leave the fields
                // cleared.
                if (v == 3 || v == 1 || v == 0)
                    ParseObject(str,false);
                
            }

        }

        /// <summary>
        /// Produces nothing unless the version is newer than 4.0 and includeRetElements is
        /// non-empty. For example, "ListID,Name" becomes
        /// "&lt;IncludeRetElement&gt;ListID&lt;/IncludeRetElement&gt;&lt;IncludeRetElement&gt;Name&lt;/IncludeRetElement&gt;".
        /// </summary>
        protected internal String GetPort() { //e.g. &lt;IncludeRetElement&gt;
            if (!(IsVersionNewerThan("4.0") && ((EngineBase)this).GetLength(includeRetElements) != 0)) {
                return "";
            }
            String str = "";
            // Each comma-separated piece is copied as it stands, so spaces around a name are kept.
            String[] s = StringUtil.Split(includeRetElements, ",");
            if (s != null) {
                for (int i = 0; i < s.Length; i++) {
                    str += "<IncludeRetElement>" + s[i] + "</IncludeRetElement>";
                }
            }
            return str;
        }

        /// <summary>
        /// Cuts away everything up to and including the end of the "&lt;RootMsgsRq ...&gt;" opening
        /// tag, and everything from the request closing tag onward, so only the inner requests
        /// remain.
        /// </summary>
        protected internal String StripEnvelope(String str4) {
            // Searching for ">" from the tag start also skips any attributes on the opening tag.
            int v = str4.IndexOf("<" + GetRootElementName() + "MsgsRq");
            if (v != -1) {
                v = str4.IndexOf(">", v);
                if (v != -1)
                    str4 = StringUtil.SubstringFrom(str4, v + 1);
            }
            // Here base.GetRequestClosingTag is the connection's string form; the int-returning
            // method of the same name further down belongs to this class.
            v = str4.IndexOf(base.GetRequestClosingTag());
            if (v != -1)
                str4 = StringUtil.Substring(str4, 0, v);
            return str4;
        }

        protected internal virtual String ThrowInvalidField(int v) {
            throw new QbErrorException(303, "Invalid field index " + v);
        }

        /// <summary>
        /// No-op in the base; subclasses may change fields per operation before BuildRequestBody
        /// reads them.
        /// </summary>
        protected internal virtual void PrepareField(int v) {
            //for perturbing a xml section based on the mode
        }

        /// <summary>
        /// Reached only when ResolveMode returns 3; subclasses that use that mode override this to
        /// return the mode to apply instead.
        /// </summary>
        protected internal virtual int ThrowSpecialUsage(int n, int v) {
            throw new QbErrorException(903, "Internal Error: Special usage for field " + n + " under operation " + v + " should not exist");
        }

        protected internal virtual void RejectFieldAccess(int v, int v1) {
            throw new QbErrorException(303, "Invalid field index " + v);
        }

        /// <summary>
        /// The base version always throws 421, so ModRequest gets past this call only in subclasses
        /// that override it.
        /// </summary>
        protected internal virtual void ThrowUpdateUnsupported() {
            //catch special cases where we need to back out of the val before update. like adding to a file.
            throw new QbErrorException(421, "Update is not supported for this component.");
        }

        /// <summary>
        /// Values other than 0 and 1 raise 832 and leave the mode unchanged.
        /// </summary>
        public void SetRequestMode(int v) {
            //Sets the attributes for QueryType
            if (v != 1 && v != 0)
                throw new QbErrorException(832, "Invalid request mode.");
            requestMode = v;
        }

        public String GetRequestXml2() {
            String v = RequestXml;
            return v;
        }

        public String GetResponseXml() {
            String v = ResponseXml;
            return v;
        }

        /// <summary>
        /// Text containing the opening root tag is validated and trimmed by ParseReturnedObject as
        /// operation 0; any other text is treated as the record itself, and an empty result is not
        /// parsed.
        /// </summary>
        public virtual void ParseResponseXml(String s) {
            ResetState(); //Reset
            if (s.IndexOf("<" + GetRootElementName() + ">") != -1)
                s = ParseReturnedObject(s, 0); //If it looks like sqb, assume its in that format
            ResponseXml = s;
            if (!s.Equals(""))
                ParseObject(s, false);
        }

        ///////////////// HIGH LEVEL COMMANDS /////////////////


        private void CheckConnection() { //Throws exception if the connection is not open, and QBMS is in use
            // Mode 1 never sends anything, so no open connection is needed.
            if (requestMode == 1)
                return;
            // With a session ticket in use, an empty final ticket means the connection was never
            // opened.
            if (base.HasSessionTicket() && QboeFinalSessionTicket.Length == 0)
                throw new QbErrorException(821, "You must first explicitly open the connection to use QuickBooks Online.");
        }

        /// <summary>
        /// Operation 0: the envelope holds the add tags around every field the body builder lets
        /// through.
        /// </summary>
        public virtual void AddRequest() { //Add
            CheckConnection();
            String v = BuildRequestEnvelope(0, GetLocalAuth(), AddRequestEnd());
            ProcessRequest(v, 0);

        }

        /// <summary>
        /// The connection string is parsed and update support is checked before any XML is built.
        /// </summary>
        public virtual void ModRequest() { //Update
            CheckConnection();
            EnsureConnectionStringParsed(false);
            ThrowUpdateUnsupported();
            String v = BuildRequestEnvelope(1, ModRequestStart(), ModRequestEnd());
            ProcessRequest(v, 1);
        }

        /// <summary>
        /// Uses operation 5 with the ListOpenTag and ListCloseTag pair around the field body.
        /// </summary>
        public void BuildRequest() { //Delete
            CheckConnection();
            String v = BuildRequestEnvelope(5, ListOpenTag(), ListCloseTag());
            ProcessRequest(v, 5);
        }

        /// <summary>
        /// The id is trimmed and must not be empty; it is placed between the open and close tags
        /// without any field body, and the reply is loaded as operation 3.
        /// </summary>
        public virtual void GetRequest(String v) { //Get
            CheckConnection();
            v = v.Trim();
            if (v.Equals(""))
                throw new QbErrorException(110, "An Id must be specified to Get.");
            String v1 = BuildRequest(3) + GetOpenTag() + v + this.GetCloseTag() + base.GetRequestClosingTag();
            ProcessRequest(v1, 3);
        }

        ///////////////////LOW LEVEL ACCESSORS/////////////////

        internal virtual String ThrowMissingField(string s, string s1, int i) {
            throw new QbErrorException(401, "The field does not exist: " + s + "." + s1 + "[" + i + "]");
        }

        internal virtual void ThrowMissingFieldRecord(String s, String s1, String s2, int i) {
            throw new QbErrorException(401, "The field does not exist: " + s + "." + s1 + "[" + i + "]");
        }

        /// <summary>
        /// Splits "Record.Member" at the first dot; a trailing "Name" or "Id" on the member is cut
        /// off and the value is wrapped in FullName or ListID. For example,
        /// "CardHolder.CardHolderName" with "X" gives ("CardHolder", "CardHolder",
        /// "&lt;FullName&gt;X&lt;/FullName&gt;").
        /// </summary>
        void SetSubField(QbxmlMessage v) { //Sets a special field like CardHolder.CardHolderName = "..."
            String s, s1, s2;
            int i = -1;
            s2 = v.GetName();
            s1 = v.GetValue();
            try {

                // Any exception inside this block, including the syntax error thrown just below,
                // is reported as error 112.
                int l1 = s2.IndexOf(".");
                i = v.GetIndex();
                if (l1 == -1)
                    throw new QbErrorException(112, "Incorrect special field syntax.");
                s = StringUtil.Substring(s2, 0, l1);
                s2 = StringUtil.SubstringFrom(s2, l1 + 1);
                if (s2.EndsWith("Name")) {
                    s2 = StringUtil.Substring(s2, 0, s2.Length - "Name".Length);
                    s1 = "<FullName>" + s1 + "</FullName>";
                }
                else if (s2.EndsWith("Id")) {
                    s2 = StringUtil.Substring(s2, 0, s2.Length - "Id".Length);
                    s1 = "<ListID>" + s1 + "</ListID>";
                }
            }
            catch (Exception x) {

                throw new QbErrorException(112, "Incorrect special field syntax.");
            }

            // The base version throws 401; subclasses with record fields override it to store the
            // value.
            ThrowMissingFieldRecord(s, s2, s1, i);

        }

        /// <summary>
        /// Uses the same split as SetSubField, but "TransactionId" and "LineId" keep their suffix.
        /// A stripped suffix means the raw value is loaded into a temporary ReferenceField, and its
        /// name part or list id is returned.
        /// </summary>
        String GetSubField(QbxmlMessage r) { //Returns a special field like DepositLine.AccountName

            int i = -1;
            String sd = r.GetName();
            string s, s1;
            try {
                int l1 = sd.IndexOf(".");
                i = r.GetIndex();
                if (l1 == -1)
                    throw new QbErrorException(112, "Incorrect special field syntax.");
                s = StringUtil.Substring(sd, 0, l1);
                s1 = StringUtil.SubstringFrom(sd, l1 + 1);
                String sn = "";
                if (s1.EndsWith("Name")) {
                    s1 = StringUtil.Substring(s1, 0, s1.Length - "Name".Length);
                    sn = "Name";
                }
                else if (s1.EndsWith("Id") && !(s1.Equals("TransactionId") || s1.Equals("LineId"))) {
                    s1 = StringUtil.Substring(s1, 0, s1.Length - "Id".Length);
                    sn = "Id";
                }

                // The base version throws 401, and that QbException passes through the catch
                // unchanged.
                String t = ThrowMissingField(s, s1, i);
                if (sn.Equals(""))
                    return t;
                ReferenceField y = new ReferenceField(null, "", "", "", 0, 0, 2);
                y.SetValue(t);
                if (sn.Equals("Name"))
                    return y.GetMaxLength();
                return y.GetListId();
            }
            catch (Exception t) {
                if (t is QbException)
                    throw (QbException)t;
                throw new QbErrorException(112, "Incorrect special field syntax.");
            }

        }

        /// <summary>
        /// Writes one custom field through a separate DataExtRequest: it sends an add when there
        /// was no earlier value and the new one is non-empty, and a mod otherwise, then mirrors the
        /// change in the local custom lists.
        /// </summary>
        public void SetCustomField(String s, String s1) { //Sets a value
            // The current value is read first because it decides between add, mod, or doing
            // nothing.
            String l2 = GetCustomValue(s);

            if (!IsVersionNewerThan("3.0"))
                throw new QbErrorException(752, "Setting custom fields requires that QBXMLVersion be at least 3.0."); //V3 feature, prior does not support
            // The helper request shares this object's owner, debug trace, listener and certificate
            // data so that it runs on the same connection settings.
            DataExtRequest lc = new DataExtRequest(((EngineBase)this).Owner);
            lc.SetDebugTrace(IsDebugTrace());
            ((QbConnection)lc).Listener = Listener;
            lc.Ignore(s);
            lc.SetFieldValue(s1);

            // Owner type 1 applies to QueryRequestBase instances and 2 to TxnQueryRequest
            // instances; any other type leaves the owner type unset.
            if (this is QueryRequestBase)
                lc.SetOwnerType(1);
            else if (this is TxnQueryRequest)
                lc.SetOwnerType(2);  // fake elementHolder FOR setting custom fields.
            lc.SetTxnType(EntityName());
            ((QbConnection)lc).CertificateData = CertificateData;
            // The Id is read through ReadProperty, so it comes from whatever field, custom or
            // response value answers to "Id".
            QbxmlMessage _1 = new QbxmlMessage("Id");
            String _2 = this.ReadProperty(_1);
            if (_2 == null || _2.Equals("")) {
                throw new QbErrorException(-1, "You must retreive this object from QuickBooks before setting custom fields.");
            }
            lc.ImportAcctSync(_2);
            lc.SetRequestXml(GetRequestXml());
            lc.SetQbxmlVersion(GetQbxmlVersion());

            
            // Clearing a value that never existed sends nothing and leaves the local lists
            // unchanged.
            if (l2.Equals("")) {
                if (s1.Equals(""))
                    return;
                lc.AddRequest();

            }
            else
                lc.ModRequest();

            // An empty value removes the entry, so GetCustomValue again returns "" for it and
            // later calls take the add path.
            int i = customNames.IndexOf(s);
            if (i == -1) {
                customNames.Add(s);
                customValues.Add(s1);
            }
            else {
                if (!s1.Equals("")) {
                    customValues.SetAt(s1, i);
                }
                else //we should trim this out, so that note() works correctly.
                {
                    customNames.Remove(i);
                    customValues.Remove(i);
                }
            }
        }


        /// <summary>
        /// Matches case-insensitively and returns the first hit; returns "" when no record has been
        /// parsed yet or the name is absent.
        /// </summary>
        public String GetCustomValue(string s) { //Returns a custom field's value
            if (customNames == null)
                return "";
            for (int i = 0; i < customNames.Size(); i++) {
                String str = (String)customNames.ItemAt(i) ;
                if (str.ToLower().Equals(s.ToLower())) {
                    return (String)customValues.ItemAt(i);
                }
            }
            return "";
        }

        public override void SetSpecialField(string v, string s1) {
   

        }

        public override string GetSpecialField(String v) {
            return "";
        }

        /// <summary>
        /// Gives subclasses the chance to clear their fields through ClearFields and drops all
        /// lists that carry data from one request to the next, except the custom lists.
        /// </summary>
        public virtual void ResetState() {
            //Reset everything for a new query
            ClearFields();
            this.responseNames = new ObjectList();
            responseValues = new ObjectList();
            appendAfterNames = new ObjectList();
            appendAfterValues = new ObjectList();
            // The request counter is static on QbConnection, so resetting here affects every
            // instance.
            QbConnection.RequestCounter = 0;
            ResetMessageSetId();
        }

        /// <summary>
        /// Handles both reads and writes of configuration names; v.IsGet() picks the direction. The
        /// checks run in order, so any name containing a dot takes the sub-field path before the
        /// special names below are tried.
        /// </summary>
        protected internal override String ReadProperty(QbxmlMessage v) {
            bool b = true;
            // The sub-field write returns "" after SetSubField; the read returns the looked-up
            // value.
            if (v.GetName().IndexOf('.') != -1) { //Instructions for creating a sub element
                if (!v.IsGet())
                    this.SetSubField(v);
                else
                    return GetSubField(v);
                return "";
            }
            //*******************SPECIAL INSTRUCTIONS***************************
            else if (v.NameIs("FullRequest") || v.NameIs("IncludeXMLProlog")) {
                if (!v.IsGet())
                    includeXmlProlog = v.GetBoolValue();
                else
                    return "" + includeXmlProlog;
                return "";
            }
            else if (v.NameIs("xpath")) {
                if (!v.IsGet())
                    this.LoadCertificate(v.GetValue());
                else
                    return this.IsSslEnabled();

                return "";
            }
            else if (v.NameIs("HasXPath")) {
                return HasXPathMatch(v.GetValue()) ? "True" : "False";
            }
            else if (v.NameIs("XChildren")) {
                if (!v.IsGet())
                    ;
                else
                    return "" + this.GetRequestClosingTag();
            }
            else if (v.NameIs("XElement")) {
                if (!v.IsGet())
                    ;
                else
                    return this.GetElementText();
            }
            else if (v.NameIs("XText")) {
                if (!v.IsGet())
                    ;
                else
                    return this.GetTextValue();
            }
            else if (v.NameIs("Get")) {

                if (v.IsGet())
                    return "";
                return this.BuildGetQuery(v.GetValue());
            }
            else if (v.NameIs("sendername")) {
                if (!v.IsGet())
                    this.senderName = v.GetValue();
                else
                    return "" + senderName;
                return "";
            }
            else if (v.NameIs("senderaddress")) {
                if (!v.IsGet())
                    this.senderAddress = v.GetValue();
                else
                    return "" + senderAddress;
                return "";
            }
            else if (v.NameIs("sendrawxml")) {
                // Write-only entry: the trimmed value is sent as operation 0 and the reply comes
                // back as the result.
                if (v.IsGet())
                    throw new QbException(401, "SendRawXML is a write-only configuration setting.");
                return SendRequest(v.GetValue().Trim(), 0);

            }
            else if (v.NameIs("sendauthorize") && v.IsGet()) { //RO
                return SendRequest(".", 105);
            }
            else if (v.NameIs("QBFileStatus") && v.IsGet()) {//RO
                return SendRequest(".", 106);
            }
            else if (v.GetName().StartsWith("import-") && v.IsGet()) {
                String st = StringUtil.SubstringFrom(v.GetName(), 7);
                int i = 0;
                for (i = 0; i < importNames.Size(); i++) {
                    if (st.Equals(importNames.Get(i)))
                        break;
                }
                if (i >= importNames.Size())
                    throw new QbErrorException(401, "" + v.GetName() + " may not be accessed by a Config query");
                return (String)importValues.Get(i);
            }
            else if (v.NameIs("acctsync-import") && !v.IsGet()) {
                ImportAcctSync(v.GetValue());
                return "";
            }
            else if (v.NameIs("AXMImport") && !v.IsGet()) {
                ImportAcctSync(v.GetValue());
                return "";
            }
            else if (v.NameIs("AXMExport")) {
                return ExportXml();
            }
            else if (v.NameIs("WebExport")) {
                ExportWebRequest();
                return "";
            }
            else if (v.NameIs("forcelineitemupdate")) { //if we set this to false, repopulating LinkedTxn[x], will force a creation of a new linked-->line item transaction
                if (!v.IsGet())
                    forceLineItemUpdate = v.GetBoolValue();
                else
                    return forceLineItemUpdate ? "True" : "False";
                return "";
            }
            else if (v.GetName().ToLower().StartsWith("appendafter:")) {
                if (!v.IsGet()) {
                    String str = StringUtil.SubstringFrom(v.GetName(), 12).Trim();
                    appendAfterNames.Add(str);
                    appendAfterValues.Add(v.GetValue());
                    return "";
                }
            }
            else if (v.NameIs("IncludeRetElements")) {
                if (v.IsGet())
                    return includeRetElements;
                includeRetElements = v.GetValue();
                return "";
            }
            else { //normal fields/vars
                string st; //short for short var name
                // An "ro-" prefix is removed and clears b, which lets the write below reach fields
                // flagged 0 (read-only).
                if(v.GetName().StartsWith("ro-")) {
                    st = StringUtil.SubstringFrom(v.GetName(),3);
                    b = false; 
                }
                else
                    st = v.GetName();
                 st = st.Trim();
                IntPair xp = ParseFieldName(st);
                if (v.IsGet()) { //Read access

                    // A field matched by name (directly or through a Name or Id suffix) answers
                    // first; a flag of 1 marks it write-only.
                    if (xp.First >= 0) { //Special field
                        if (fields[xp.First].GetFlags() == 1) //Write-only field
                            throw new QbErrorException(403, "Read access attempted of write only field " + st);
                        // Suffix forms need a ReferenceField; any other field type raises 999.
                        if (xp.Second == FieldKindGeneric)
                            return fields[xp.First].GetXmlOrEmpty();
                        ReferenceField x;
                        try {
                            x = (ReferenceField)fields[xp.First];
                        }
                        catch (Exception _3) {
                            throw new QbErrorException(999, "Error parsing config name.");
                        }
                        // "…Id" returns the list id and "…Name" returns the result of
                        // GetMaxLength.
                        if (xp.Second == FieldKindId)
                            return x.GetListId();
                        return x.GetMaxLength();

                    }
                    // Names that match no field try the custom values, then the unclaimed response
                    // elements, then the base connection, using the full name including any
                    // prefix.
                    string ch = GetCustomValue(v.GetName());
                    if (!ch.Equals(""))
                        return ch;
                    int _0 = this.responseNames.IndexOf((Object)v.GetName());

                    if (_0 != -1)
                        return (string)responseValues.Get(_0);
                    return base.ReadProperty(v);
                }
                else { //Write access
                    // A write to a field with flag 0 is refused unless the name had the "ro-"
                    // prefix.
                    if (xp.First >= 0) { //special
                        if (fields[xp.First].GetFlags() == 0 && b) { //for RO- prefix
                            throw new QbErrorException(402, "Write access attempted of read only field " + st);
                        }
                        // The field is marked specified before its value changes, whatever form
                        // the name has.
                        fields[xp.First].SetSpecified(true); //Triggered later

                        if (xp.Second == FieldKindGeneric) //Generic type
                            fields[xp.First].SetValue(v.GetValue());
                        else {
                            ReferenceField x;
                            try {
                                x = (ReferenceField)fields[xp.First];
                            }
                            catch (Exception _3) {
                                throw new QbErrorException(999, "Error parsing special field name.");
                            }
                            // An "Id" suffix goes through SetMaxVersion and a "Name" suffix
                            // through SetFullName.
                            if (xp.Second == FieldKindId)
                                x.SetMaxVersion(v.GetValue());
                            else if (xp.Second == FieldKindName)
                                x.SetFullName(v.GetValue());
                        }
                        return "";
                    }
                    return base.ReadProperty(v);
                }
            }

            return "";

        }

        /// <summary>
        /// The id is trimmed and must not be empty; without the prolog setting, only the open tag,
        /// id and close tag are returned.
        /// </summary>
        public string BuildGetQuery(String v) {
            v = v.Trim();
            if (v.Equals(""))
                throw new QbErrorException(110, "An Id must be specified to Get.");
            String l = "";
            if (includeXmlProlog)
                l = BuildRequest(3) + GetOpenTag() + v + this.GetCloseTag() + base.GetRequestClosingTag();
            else
                l = GetOpenTag() + v + this.GetCloseTag();
            return l;
        }

        /// <summary>
        /// Sets the XPath of the shared reply parser, which later reads through the X-prefixed
        /// entries use.
        /// </summary>
        public void LoadCertificate(string s) {
            requestParser.SetXPath(s);
        }

        public String IsSslEnabled() {
            String v = requestParser.GetXPath();
            return v;
        }

        /// <summary>
        /// Returns the child count at the parser's current position, not a closing tag.
        /// </summary>
        public int GetRequestClosingTag() {
            int v = requestParser.GetChildCount();
            return v;
        }

        public String GetElementText() {
            String v = requestParser.GetElementName();
            return v;
        }

        public String GetTextValue() {
            String v = requestParser.GetText();
            return v;
        }

        public bool HasXPathMatch(String v) {
            bool f = requestParser.HasXPath(v);
            return f;
        }


        /// <summary>
        /// True for versions starting with CA, OZ, AU or UK; HasSessionTicket below uses the same
        /// test without CA.
        /// </summary>
        public bool IsExtendedRegion() {
            return QbxmlVersion.StartsWith("CA") || QbxmlVersion.StartsWith("OZ") || QbxmlVersion.StartsWith("AU") || QbxmlVersion.StartsWith("UK");
        }

        public bool HasSessionTicket() {
            return (QbxmlVersion.StartsWith("OZ") || QbxmlVersion.StartsWith("AU") || QbxmlVersion.StartsWith("UK"));
        }

        /// <summary>
        /// Reports true only while ExportXml is building the body.
        /// </summary>
        public bool IsExporting() { //Is an export being built?
            return exporting;
        }

    }
}

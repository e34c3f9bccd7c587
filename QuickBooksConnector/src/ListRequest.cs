/*
 * Builds generic ID query and delete requests for any entity name and list type, sends raw XML,
 * and splits responses into ResponseEntry results. Ignore sets the entity name and LoadResponse
 * sets the list type. GetOpenTag and GetCloseTag wrap a query, ListOpenTag and ListCloseTag wrap a
 * delete, and the tags added with AddTag form the body. Every parse path replaces the results list
 * before filling it, so IsSslEnabled returns entries from the latest parse only. ReadProperty
 * exposes QueueAggregate, ParseResponse, IncludeLineItems and IncludeLinkedTxns by name.
 */
using evdefen.api;
using System;

namespace QuickBooksConnector {
    internal sealed class ListRequest: RequestProcessorBase {
        /// <summary>
        /// Parallel lists: the name at index k pairs with the value at index k. AddTag keeps them
        /// in step, and GetTagValue and BuildRequestBody depend on that.
        /// </summary>
        private ObjectList tagNames;
        private ObjectList tagValues;
        /// <summary>
        /// Queued XML that GetFullXml places inside the request envelope. ResetState replaces it
        /// with an empty builder.
        /// </summary>
        internal EscapedStringBuilder ResponseBuilder = new EscapedStringBuilder();
        private String entityName = "";
        /// <summary>
        /// Defaults to "List". The list type forms the ID element in queries and the DelRq and
        /// DelType names in deletes.
        /// </summary>
        private String listType = "List";
        private ObjectList results = new ObjectList();
        /// <summary>
        /// When false, SendRawXml hands back the raw response without filling results.
        /// </summary>
        private bool parseResponse = true;
        /// <summary>
        /// Both include flags are written only when the list type is exactly "Txn".
        /// </summary>
        private bool includeLineItems = false;
        private bool includeLinkedTxns = false;
        internal override String EntityName()
        {
            String v = this.entityName;
            return v;
        }
        internal override String GetOpenTag()
        {
            String v;
            // With entity "Customer" and list type "List" this gives "<CustomerQueryRq><ListID>".
            v = "<"+this.entityName+"QueryRq><"+this.listType+"ID>";
            return v;
        }
        /// <summary>
        /// For list type "Txn", entity "Invoice" and both flags on, the result is
        /// "&lt;/TxnID&gt;&lt;IncludeLineItems&gt;true&lt;/IncludeLineItems&gt;&lt;IncludeLinkedTxns&gt;true&lt;/IncludeLinkedTxns&gt;&lt;/InvoiceQueryRq&gt;".
        /// </summary>
        internal override String GetCloseTag()
        {
            String v = "</"+this.listType+"ID>";
            if (this.listType.Equals("Txn")) {
                if (this.includeLineItems) {
                    v += "<IncludeLineItems>true</IncludeLineItems>";
                }
                if (this.includeLinkedTxns) {
                    v += "<IncludeLinkedTxns>true</IncludeLinkedTxns>";
                }
            }
            String ad = v + "</"+this.entityName+"QueryRq>";
            return ad;
        }
        internal override String ListOpenTag()
        {
            String v;
            // For list type "Txn" and entity "Invoice" this gives
            // "<TxnDelRq><TxnDelType>Invoice</TxnDelType>".
            v = "<"+this.listType+"DelRq><"+this.listType+"DelType>"+this.entityName+"</"+
                this.listType+"DelType>";
            return v;
        }
        internal override String ListCloseTag()
        {
            String v = "</"+this.listType+"DelRq>";
            return v;
        }
        /// <summary>
        /// v becomes the listener only if it implements IServerEventSink, and ad goes to the base
        /// constructor. ClearFields runs last because the tag lists have no initializer, and AddTag
        /// needs them to exist.
        /// </summary>
        public ListRequest(Object v,Object ad): base(ad)
        {
            if (v is IServerEventSink) {
                this.Listener = (IServerEventSink)v;
            }
            this.ClearFields();
        }
        /// <summary>
        /// Returns the results gathered by the most recent parse.
        /// </summary>
        public ObjectList IsSslEnabled()
        {
            ObjectList v;
            v = this.results;
            return v;
        }
        public void Ignore(String v)
        {
            this.entityName = v;
        }
        public void LoadResponse(String v)
        {
            this.listType = v;
        }
        /// <summary>
        /// Drops every tag added so far along with the current results.
        /// </summary>
        protected internal override void ClearFields()
        {
            this.tagNames = new ObjectList();
            this.tagValues = new ObjectList();
            this.results = new ObjectList();
        }
        public void AddTag(String v,String ad)
        {
            this.tagNames.Add(v);
            this.tagValues.Add(ad);
        }
        /// <summary>
        /// An index of -1 from IndexOf gives an empty string rather than an error.
        /// </summary>
        public String GetTagValue(String v)
        {
            int ad = this.tagNames.IndexOf(v);
            String ag;
            if (ad == - 1) {
                ag = "";
            }
            else
            {
                ag = (String)this.tagValues.h(ad);
            }
            String ai = ag;
            return ai;
        }
        /// <summary>
        /// Resets results, then for each node from the parser appends its V() to tagNames. To
        /// tagValues it appends W() when x() is 0, or GetNodeText otherwise. ParseResults then runs
        /// in throwing mode. A QbException from the parser is rethrown as error 901 with the
        /// response text attached.
        /// </summary>
        protected internal override void ParseObject(String v,bool ad)
        {
            try {
                this.results = new ObjectList();
                this.requestParser.x();
                this.requestParser.tY(true);
                this.requestParser.tN(v);
                this.requestParser.tp("/[1]");
                ObjectList ag = this.requestParser.n();
                int ai = 0;
                while (ai < ag.b()) {
                    XmlNode aj = (XmlNode)ag.n(ai);
                    String ak = aj.V();
                    String ap = "";
                    if (aj.x() == 0) {
                        ap = aj.W();
                    }
                    else
                    {
                        ap = this.requestParser.GetNodeText(aj);
                    }
                    this.tagNames.r(ak);
                    this.tagValues.r(ap);
                    ai++;
                }
                this.ParseResultsOrThrow();
            }
            catch (QbException aq) {
                throw new QbErrorException(901,"Error in XML Parser:"+aq.GetErrorMessage(),v);
            }
        }
        protected internal override String BuildRequestEnvelope(int v,String ad,String ag)
        {
            // The body sits between the caller's ad and ag strings, inside the base request's
            // opening and its closing tag.
            String ai = base.BuildRequest(v)+ad+this.BuildRequestBody(v)+ag+base.GetRequestClosingTag();
            return ai;
        }
        /// <summary>
        /// Writes each tag as an element named by tagNames with the matching tagValues entry
        /// inside, in AddTag order. In mode 5, setting ag to the loop bound ends the loop after one
        /// pass. With tags ListID and MaxReturned, mode 0 writes both elements and mode 5 writes
        /// only ListID.
        /// </summary>
        protected internal override String BuildRequestBody(int v)
        {
            EscapedStringBuilder ad = new EscapedStringBuilder();
            int ag = 0;
            while (ag < this.tagNames.b()) {
                ad.sN("<"+(String)this.tagNames.h(ag)+">");
                ad.sN((String)this.tagValues.h(ag));
                ad.sN("</"+(String)this.tagNames.h(ag)+">");
                if (v == 5) {
                    ag = this.tagNames.b();
                }
                ag++;
            }
            String ai = ad.E();
            return ai;
        }
        /// <summary>
        /// An empty request fails with error 201 before anything is sent. ResponseXml is cleared
        /// before the send, so a send that throws does not leave the previous response in place.
        /// The raw response text is returned whether or not it was parsed. A status error in it
        /// throws from ParseResultsOrThrow.
        /// </summary>
        public String SendRawXml(String v)
        {
            String ad;
            if (v.Length == 0) {
                throw new QbErrorException(201,
                    "You cannot send an empty request with the SendRawXML method.");
            }
            base.ResponseXml = "";
            base.ResponseXml = base.SendRequest(v,0);
            if (this.parseResponse) {
                this.requestParser.x();
                this.requestParser.tY(true);
                this.requestParser.tN(base.ResponseXml);
                this.ParseResultsOrThrow();
            }
            ad = base.ResponseXml;
            return ad;
        }
        /// <summary>
        /// Clears results and queued XML and calls x() on the parser before the base reset runs.
        /// </summary>
        public override void ResetState()
        {
            this.results = new ObjectList();
            this.ResponseBuilder = new EscapedStringBuilder();
            this.requestParser.x();
            base.ResetState();
        }
        /// <summary>
        /// Uses base.BuildRequest(-1) as the opening. ReadProperty returns this text when
        /// QueueAggregate is read.
        /// </summary>
        internal String GetFullXml()
        {
            String v = base.BuildRequest(-1)+this.ResponseBuilder.E()+base.GetRequestClosingTag();
            return v;
        }
        /// <summary>
        /// Called by ParseResponseXml when the response holds the root element. The logon part is
        /// checked only when QboeFinalSessionTicket is non-empty, and any error found there is
        /// thrown. If tf returns "messageSetStatusCode" for any index below c(), error 511 is
        /// thrown. Otherwise results are collected without throwing on status errors.
        /// </summary>
        private void ParseForReturnedObject(String v)
        {
            try {
                this.requestParser.x();
                this.requestParser.tY(true);
                this.requestParser.tN(v);
            }
            catch (QbException) {
                throw new QbErrorException(901,
                    "Internal error in XML Parser (ParseForReturnedObject)");
            }
            if (!base.QboeFinalSessionTicket.Equals("")) {
                QbException ad = base.ParseLogonResponse(this.requestParser,-1,"/"+GetRootElementName()+"/SignonMsgsRs/SignonTicketRs");
                if (ad != null) {
                    throw ad;
                }
            }
            try {
                this.requestParser.tp("/"+GetRootElementName()+"/"+GetRootElementName()+"MsgsRs");
            }
            catch (QbException) {
                throw new QbErrorException(901,
                    "Internal error in XML Parser (ParseForReturnedObject)");
            }
            int ag = this.requestParser.c();
            int ai = 0;
            while (ai < ag) {
                if (this.requestParser.tf(ai).Equals("messageSetStatusCode")) {
                    throw new QbErrorException(511,
                        "The QBRequestId has been used previously for another request. Please use a different Id.");
                }
                ai++;
            }
            this.ParseResults(false);
        }
        private String GetResponseGroupName(String v)
        {
            String ad;
            // ItemAssembliesCanBuild is excluded here so that it reaches the QBObject branch. The
            // prefix tests run before the suffix tests, so "ItemInventoryQueryRs" gives "Item",
            // "CreditCardChargeRet" gives "CCCharge", "SalesRepQueryRs" gives "QBLists" and
            // "TxnDeletedQueryRs" gives "QBObject".
            if (v.StartsWith("Item") && !v.StartsWith("ItemAssembliesCanBuild")) {
                ad = "Item";
            }
            else if (v.StartsWith("CreditCardCharge")) {
                ad = "CCCharge";
            }
            else if (v.StartsWith("CreditCardCredit")) {
                ad = "CCCredit";
            }
            else if (v.StartsWith("Class") || v.StartsWith("CustomerType") ||
                v.StartsWith("JobType") || v.StartsWith("PaymentMethod") ||
                v.StartsWith("PayrollItemWage") ||
                v.StartsWith("SalesTaxCode") || v.StartsWith("ShipMethod") ||
                v.StartsWith("SalesRep") || v.StartsWith("VendorType")) {
                ad = "QBLists";
            }
            else if (v.StartsWith("BillToPay") ||
                v.StartsWith("ItemAssembliesCanBuild") ||
                v.StartsWith("ListDeleted") ||
                v.StartsWith("ReceivePaymentToDeposit") ||
                v.StartsWith("Preferences") ||
                v.StartsWith("SalesTaxPaymentCheck") ||
                v.StartsWith("TxnDeleted")) {
                ad = "QBObject";
            }
            else if (v.EndsWith("QueryRs")) {
                // The end index passed is the length minus the suffix length: 7 for QueryRs, 5 for
                // AddRs or ModRs, and 3 for Ret.
                ad = StringUtil.V(v,0,v.Length - "QueryRs".Length);
            }
            else if (v.EndsWith("AddRs") || v.EndsWith("ModRs")) {
                ad = StringUtil.V(v,0,v.Length - 5);
            }
            else if (v.EndsWith("Ret")) {
                ad = StringUtil.V(v,0,v.Length - 3);
            }
            else {
                ad = v;
            }
            return ad;
        }
        private void ParseResultsOrThrow()
        {
            this.ParseResults(true);
        }
        /// <summary>
        /// v selects throwing mode. If tw rejects the MsgsRs path, the root is read as a single
        /// object and added only when PP() ends with "Ret". Otherwise each message node becomes one
        /// entry, named by GetResponseGroupName.
        /// </summary>
        private void ParseResults(bool v)
        {
            this.results = new ObjectList();
            String ad = "/"+GetRootElementName()+
                "/"+GetRootElementName()+"MsgsRs/";
            if (!this.requestParser.tw(ad)) {
                this.requestParser.tp("/");
                if (this.requestParser.PP().EndsWith("Ret")) {
                    this.results.r(new ResponseEntry(
                        this.GetResponseGroupName(this.requestParser.PP()),
                        this.requestParser.Z()));
                }
            }
            else
            {
                ObjectList ag = this.requestParser.n();
                int ai = 0;
                while (ai < ag.b()) {
                    XmlNode aj = (XmlNode)ag.n(ai);
                    String ak = this.GetResponseGroupName(aj.V());
                    String ap = this.requestParser.FindChildValue(aj,
                        "statusCode");
                    // The statusCode must be present and made only of the digits 0 to 9, checked
                    // before int.Parse. An empty value or "-1" therefore fails with error 901. A
                    // digit string too large for an int still makes int.Parse throw
                    // OverflowException.
                    if (ap.Length == 0) {
                        throw new QbErrorException(901,
                            "Failure to parse error code");
                    }
                    int aq = 0;
                    while (aq < ap.Length) {
                        if (ap[aq] < '0' || ap[aq] > '9') {
                            throw new QbErrorException(901,
                                "Failure to parse error code");
                        }
                        aq++;
                    }
                    int ar = int.Parse(ap);
                    String @as = this.requestParser.FindChildValue(aj,
                        "statusMessage");
                    QbException ay = base.ParseQbStatus(ar,@as,
                        -1);
                    String ba = this.requestParser.GetNodeText(aj);
                    // A nonzero error is thrown in throwing mode. Otherwise the entry's XML
                    // becomes the node's value wrapped in the root and MsgsRs elements, so a
                    // failed entry still carries a full envelope.
                    if (ay != null && ay.ErrorCode() != 0) {
                        if (v) {
                            throw ay;
                        }
                        ba = "<"+GetRootElementName()+
                            "><"+GetRootElementName()+"MsgsRs>"+
                            this.requestParser.GetNodeValue(aj)+
                            "</"+GetRootElementName()+"MsgsRs></"+GetRootElementName()+">";
                    }
                    try {
                        this.results.r(new ResponseEntry(ak,ba));
                    }
                    catch (QbException) {
                        throw new QbErrorException(901,
                            "Internal error in XML Parser (ParseResults).");
                    }
                    ai++;
                }
            }
        }
        /// <summary>
        /// ResetState runs first so that no results from an earlier parse remain. A response
        /// containing the root element's opening tag goes to ParseForReturnedObject. Any other
        /// non-empty text goes to ParseObject, and an empty string leaves results empty.
        /// </summary>
        public override void ParseResponseXml(String v)
        {
            this.ResetState();
            base.ResponseXml = v;
            if (v.IndexOf("<"+GetRootElementName()+">") != -1) {
                this.ParseForReturnedObject(v);
            }
            else if (!v.Equals("")) {
                this.ParseObject(v,false);
            }
        }
        /// <summary>
        /// For each known name, pL() true reads the value back as text; booleans come out as "True"
        /// or "False" from string concatenation. pL() false stores pX() and returns an empty
        /// string. QueueAggregate with pL() false, like any unknown name, falls through to the
        /// base.
        /// </summary>
        protected internal override String ReadProperty(QbxmlMessage v)
        {
            if (v.Q("QueueAggregate")) {
                if (v.pL()) {
                    return this.GetFullXml();
                }
            }
            else if (v.Q("ParseResponse")) {
                if (v.pL()) {
                    return ""+this.parseResponse;
                }
                this.parseResponse = v.pX();
                return "";
            }
            else if (v.Q("IncludeLineItems")) {
                if (v.pL()) {
                    return ""+this.includeLineItems;
                }
                this.includeLineItems = v.pX();
                return "";
            }
            else if (v.Q("IncludeLinkedTxns")) {
                if (v.pL()) {
                    return ""+this.includeLinkedTxns;
                }
                this.includeLinkedTxns = v.pX();
                return "";
            }
            return base.ReadProperty(v);
        }
        /// <summary>
        /// Does nothing, so this request raises no version error on update, unlike
        /// ReceivePaymentRequest's check.
        /// </summary>
        protected internal override void ThrowUpdateUnsupported()
        {
        }
        
    }
}

using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// Sends qbXML request bodies the statement layer builds (XxxQueryRq, XxxAddRq, XxxModRq, ListDelRq/TxnDelRq) through the
    /// connector's own transport (QbConnection: envelope, Remote Connector HTTP, status checking).
    /// </summary>
    internal sealed class RawRequestProcessor : RequestProcessorBase
    {
        public RawRequestProcessor(string connectionString) : base(new object())
        {
            SetRequestXml(connectionString);
        }

        /// <summary>Sends one request and returns the content of its response element (the XxxRet elements); QuickBooks errors throw.</summary>
        public string Send(string body)
        {
            string request = BuildRequest(-1) + body + ((QbConnection)this).GetRequestClosingTag();
            string response = SendRawRequest(request);
            return ParseReturnedObject(response, 2);
        }

        internal override string EntityName() { return ""; }

        internal override string GetOpenTag() { return ""; }

        internal override string GetCloseTag() { return ""; }

        internal override string ListOpenTag() { return ""; }

        internal override string ListCloseTag() { return ""; }

        protected internal override void ClearFields()
        {
            fields = new FieldBase[0];
            fieldCount = 0;
        }
    }
}

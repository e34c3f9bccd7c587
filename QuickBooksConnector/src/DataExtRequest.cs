/*
 * Builds and sends requests that set one named data extension value on a list object or a
 * transaction, or, when the value is empty, sends a Del request for it. Setters store the name,
 * value, owner type, entity type and object id. BuildRequestBody turns these into the body for a
 * given mode, and AddRequest and ModRequest wrap that body in an envelope, send it and parse the
 * reply.
 */
namespace QuickBooksConnector {
    internal sealed class DataExtRequest : RequestProcessorBase {
        internal string FieldName;

        internal string FieldValue;

        internal int OwnerType;

        internal string TxnType = "";

        internal string ObjectId = "";

        internal DataExtRequest(object connection) : base(connection) {
        }

        public void Ignore(string value) {
            FieldName = value;
        }

        public void SetFieldValue(string value) {
            FieldValue = value;
        }

        public void SetOwnerType(int value) {
            OwnerType = value;
        }

        public void SetTxnType(string value) {
            TxnType = value;
        }

        public void ImportAcctSync(string value) {
            ObjectId = value;
        }

        internal override string GetOpenTag() {
            var tag = "";
            return tag;
        }

        internal override string GetCloseTag() {
            var tag = "";
            return tag;
        }

        internal override string ListOpenTag() {
            // Produces "<DataExtDelRq><DataExtDel>"; GetOpenTag and GetCloseTag return empty
            // strings.
            var tag = "<" + EntityName() + "DelRq><" + EntityName() + "Del>";
            return tag;
        }

        internal override string ListCloseTag() {
            var tag = "</" + EntityName() + "Del></" + EntityName() + "DelRq>";
            return tag;
        }

        protected internal override void ClearFields() {
        }

        internal override string EntityName() {
            var entityName = "DataExt";
            return entityName;
        }

        protected internal override string BuildRequestBody(int mode) {
            var body = "";
            // OwnerID is always 0. FieldName must be non-empty, or QbErrorException 999 is thrown
            // before anything else is appended.
            body += "<OwnerID>0</OwnerID>";
            string result;
            var skip = !FieldName.Equals("");
            if (!skip) {
                throw new QbErrorException(999, "Field name cannot be empty.");
            }
            body = body + "<DataExtName>" + XmlResponseReader.EscapeXml(FieldName) + "</DataExtName>";
            skip = !(OwnerType == 1);
            // Owner type 1 means a list object, and any TxnType starting with Item collapses to
            // Item: ItemInventory gives Item, while Customer passes unchanged. Owner type 2 writes
            // the transaction pair, and any other owner type writes neither.
            if (!skip) {
                body = body + "<ListDataExtType>" + XmlResponseReader.EscapeXml(TxnType.StartsWith("Item") ? "Item" : TxnType) + "</ListDataExtType>";
                body = body + "<ListObjRef><ListID>" + XmlResponseReader.EscapeXml(ObjectId ?? "") + "</ListID></ListObjRef>";
            }
            else {
                skip = !(OwnerType == 2);
                if (!skip) {
                    body = body + "<TxnDataExtType>" + XmlResponseReader.EscapeXml(TxnType ?? "") + "</TxnDataExtType>";
                    body = body + "<TxnID>" + XmlResponseReader.EscapeXml(ObjectId ?? "") + "</TxnID>";
                }
            }
            skip = !(mode != 5);
            // Mode 5, which ModRequest uses for an empty FieldValue, omits DataExtValue; every
            // other mode includes it.
            if (!skip) {
                body = body + "<DataExtValue>" + XmlResponseReader.EscapeXml(FieldValue) + "</DataExtValue>";
            }
            result = body;
            return result;
        }

        public override void AddRequest() {
            var request = BuildRequestEnvelope(0, GetLocalAuth(), AddRequestEnd());
            var response = SendRawRequest(request);
            var parsed = ParseReturnedObject(response, 0);
        }

        public override void ModRequest() {
            string request;
            var hasValue = !FieldValue.Equals("");
            // An empty FieldValue switches to mode 5 inside the Del tags; otherwise mode 1 uses
            // the modify start and end tags. The parsed reply is not kept.
            if (!hasValue) {
                request = BuildRequestEnvelope(5, ListOpenTag(), ListCloseTag());
            }
            else {
                request = BuildRequestEnvelope(1, ModRequestStart(), ModRequestEnd());
            }
            var response = SendRawRequest(request);
            var parsed = ParseReturnedObject(response, 1);
        }
    }
}

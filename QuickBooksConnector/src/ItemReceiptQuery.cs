/*
 * Fetches one ItemReceipt by its ID. Execute prepares a RequestBuffer from the command's
 * connection settings, calls KK(true), requires a non-empty "id", logs the request, sets the ID
 * and hands the buffer to ProcessRequest. There is no catch block, so every exception reaches the
 * caller as thrown. Describe assembles the input and output schema from shared fragments.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class ItemReceiptQuery : ItemReceiptAdapter, IRequest {
        public void Execute(RequestContext3 command) {
            RequestBuffer itemreceipt;
            string itemreceiptID;
            itemreceipt = new RequestBuffer();
            base.ApplyConnectionSettingsToRequestBuffer(command, itemreceipt);
            itemreceipt.KK(true);
            itemreceiptID = command.jq("id");
            // Checked before LogRequest, so a null or empty id throws a code "500" error and
            // nothing is logged.
            if ((itemreceiptID == null) || itemreceiptID.Equals("")) {
                throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                    "ItemReceipt"
                });
            }
            this.LogRequest(command, itemreceipt);
            // The ID is set after logging and just before ProcessRequest, which receives the fully
            // configured buffer.
            itemreceipt.PQ(itemreceiptID);
            this.ProcessRequest(command, itemreceipt);
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info              desc='Searches ItemReceipt in QuickBooks by id.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id      \t\tdesc='The ItemReceipt ID.'  req='true' />");
            s.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
            s.XI(ItemReceiptAdapter.OutputHeaderSchema);
            s.XI(ItemReceiptAdapter.OutputExpenseSchema);
            s.XI(ItemReceiptAdapter.OutputItemSchema);
            s.XI(ItemReceiptAdapter.OutputLinkedTxnSchema);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

/*
 * Gets one vendor credit by ID. Execute configures a VendorCreditData from the command and calls
 * Oy(true). It rejects a null or empty id before logging, then sets the ID and calls BuildOutput.
 * There is no try block, so every failure, the missing-id error included, reaches the caller
 * unwrapped. Describe lists the header, expense, item and linked-transaction output fields.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class VendorCreditQuery : VendorCreditRequestBuilder, IRequest {
        public void Execute(RequestContext3 command) {
            VendorCreditData vendorcredit;
            String vendorcreditID;
            vendorcredit = new VendorCreditData();
            this.ApplyConnectionSettingsToVendorCredit(command, vendorcredit);
            vendorcredit.Oy(true);
            vendorcreditID = command.jq("id");
            // Tested directly against null and "", and the test comes before LogRequest, so a
            // rejected request leaves no log entry.
            if ((vendorcreditID == null) || vendorcreditID.Equals("")) {
                throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                    "VendorCredit"
                });
            }
            this.LogRequest(command, vendorcredit);
            vendorcredit.yp(vendorcreditID);
            // Runs only after the ID has been set on the record.
            this.BuildOutput(command, vendorcredit);
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info              desc='Searches VendorCredit in QuickBooks by id.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id      \t\tdesc='The VendorCredit ID.'  req='true' />");
            s.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
            s.XI(VendorCreditRequestBuilder.HeaderOutputFields);
            s.XI(VendorCreditRequestBuilder.ExpenseOutputFields);
            s.XI(VendorCreditRequestBuilder.ItemOutputFields);
            s.XI(VendorCreditRequestBuilder.LinkedTxnOutputFields);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

/*
 * Gets one sales receipt by ID. Execute configures a request writer from the command, logs it once
 * the id check passes, sets the ID with ne and passes the writer to BuildFullResponse. Failures
 * that IsNotFoundError does not accept are rethrown wrapped in AdapterException.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class SalesReceiptQuery : SalesReceiptMessage, IRequest {
        public void Execute(RequestContext3 command) {
            IRequestWriter salesReceipt;
            try {
                this.ApplyConnectionSettingsToRequestWriter(command, salesReceipt = new IRequestWriter());
                // Logging happens only on this branch, so a request without an id is not logged.
                if (!StringHelpers.mj(command.jq("id"))) {
                    this.LogRequest(command, salesReceipt);
                    salesReceipt.ne(command.jq("id"));
                    this.BuildFullResponse(command, salesReceipt);
                }
                else {
                    // Thrown within the try, so the catch below decides whether this error is
                    // dropped or wrapped.
                    throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                                    "SalesReceipts"
                                });
                }
            }
            catch (Exception e) {
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info                   desc='Gets a single Sales Receipt in QuickBooks by ID.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id              desc='Sales Receipt ID.' required=true/>");
            s.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
            s.XI(SalesReceiptMessage.OutputSpec);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

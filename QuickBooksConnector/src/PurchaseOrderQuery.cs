/*
 * Gets one purchase order by ID. Execute configures a ResponseXmlWriter from the command and calls
 * d(true) on it. When the id check passes, it logs the request, sets the ID and lets ReadResponse
 * produce the output. Failures other than those IsNotFoundError accepts are rethrown wrapped in
 * AdapterException.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class PurchaseOrderQuery : PurchaseOrderConverter, IRequest {
        public void Execute(RequestContext3 command) {
            ResponseXmlWriter purchaseOrder;
            try {
                String id = null;
                base.ApplyConnectionSettingsToResponseWriter(command, purchaseOrder = new ResponseXmlWriter());
                purchaseOrder.d(true);
                id = command.jq("id");
                if (!StringHelpers.mj(id)) {
                    // Logging comes after the id check, so a request without an id is never
                    // logged.
                    this.LogRequest(command, purchaseOrder);
                    purchaseOrder.KM(id);
                    base.ReadResponse(command, purchaseOrder);
                }
                else {
                    // Thrown inside the try, so this error also goes through the catch below.
                    // Unless IsNotFoundError accepts it, it leaves wrapped in AdapterException.
                    throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                                    "PurchaseOrder"
                                });
                }
            }
            catch (Exception e) {
                // Accepted errors are dropped, leaving the command with no output.
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info                   desc='Gets a single Purchase Order in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id              desc='Purchase Order ID.' required=true/>");
            s.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
            s.XI(PurchaseOrderConverter.OutputSpecXml);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

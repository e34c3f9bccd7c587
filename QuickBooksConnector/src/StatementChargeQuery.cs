/*
 * Gets one statement charge by ID. Execute configures an InvoiceRecord, logs it, sets the ID and
 * writes the result through WriteAllRows. Failures other than those IsNotFoundError accepts leave
 * wrapped in AdapterException.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class StatementChargeQuery : StatementChargeRequestBase, IRequest {
        public void Execute(RequestContext3 command) {
            InvoiceRecord statementcharge;
            try {
                this.ApplyConnectionSettingsToInvoiceRecord(command, statementcharge = new InvoiceRecord());
                // Logged before the id check, so a request without an id is still logged before
                // the error is raised.
                this.LogRequest(command, statementcharge);
                if (!StringHelpers.mj(command.jq("id"))) {
                    statementcharge.NQ(command.jq("id"));
                }
                else {
                    throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                                    "StatementCharge"
                                });
                }
                // Reached only after NQ has received the id, because the other branch throws.
                this.WriteAllRows(command, statementcharge);
            }
            catch (Exception e) {
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info                  desc='Gets a single StatementCharge in QuickBooks.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name='id'      \t\t  desc='The StatementCharge ID.' required='true' />");
            s.XI(StatementChargeRequestBase.StatementOutputFieldSpec);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

/*
 * Gets one journal entry by ID through an EntryBuilder configured from the command's connection
 * settings, then passes the builder to ProcessAll. Describe lists the inputs and the output
 * fields.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class JournalEntryQuery : JournalEntryBase, IRequest {
        public void Execute(RequestContext3 command) {
            EntryBuilder journalentry;
            try {
                this.ApplyConnectionSettingsToEntryBuilder(command, journalentry = new EntryBuilder());
                // When StringHelpers.mj returns true for the id value, none of the steps below
                // run. Execute then returns with no output and no error.
                if (!StringHelpers.mj(command.jq("id"))) {
                    this.LogRequest(command, journalentry);
                    journalentry.yQ(command.jq("id"));
                    this.ProcessAll(command, journalentry);
                }
            }
            catch (Exception e) {
                // Errors that IsNotFoundError accepts end the call with no output. Every other
                // error is wrapped in AdapterException.
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info                   desc='Gets a single Journal Entry in QuickBooks by ID.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id              desc='Journal Entry ID.' required=true/>");
            s.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
            s.XI(JournalEntryBase.OutputFields);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

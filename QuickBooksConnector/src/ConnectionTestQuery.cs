/*
 * Runs a connection test against QuickBooks and reports the file status as the "qbfilestatus"
 * output. Execute builds a QbXmlDocument, configures it from the command, reads its "QBFileStatus"
 * value and hands that value to the command. Any failure becomes an error, and three families of
 * socket and HTTP messages are rewritten into guidance for the user. Describe lists the connection
 * inputs and that single output.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class ConnectionTestQuery : QbXmlBuilder, IRequest {
        public void Execute(RequestContext3 command) {
            QbXmlDocument qbfContext;
            qbfContext = new QbXmlDocument();
            try {
                String s;
                string connection;
                // The "conn" value is passed to the document only when StringHelpers.mj returns
                // false for it. Otherwise the document keeps only what
                // ApplyConnectionSettingsToDocument sets next.
                if (!StringHelpers.mj((connection = command.jq("conn")))) {
                    qbfContext.n(connection);
                }
                base.ApplyConnectionSettingsToDocument(command, qbfContext);
                s = qbfContext.V("QBFileStatus");
                if (StringHelpers.mj(s)) {
                    // A status for which StringHelpers.mj returns true is reported as "-1", the
                    // value Describe documents as undetermined.
                    s = "-1";
                }
                command.Hf("qbfilestatus", s);
                command.XU();
            } catch (Exception exc) {
                String message = exc.Message;
                // Matching is a case-sensitive substring search on the exception text, and each
                // pair of tests covers two wordings of the same failure. The errors thrown here
                // come from the catch block, so they leave Execute as thrown.
                if (message.IndexOf("Connection timed out: connect") >= 0 || message.IndexOf("Connection failed: A connection attempt failed because the connected party did not properly respond after a period of time") >= 0) {
                    throw ErrorFactory.CreateError("500", "Could not connect to the remote machine. Please check the specified URL, the firewall configuration, and the remote machine.");
                }
                if (message.IndexOf("Connection refused: connect") >= 0 || message.IndexOf("Connection failed: No connection could be made because the target machine actively refused it") >= 0) {
                    throw ErrorFactory.CreateError("500", "Could not connect to the Remote Connector. Please make sure the Remote Connector is configured and running, and the connection string is correct.");
                } else if (message.IndexOf("401 Authorization Required") >= 0) {
                    throw ErrorFactory.CreateError("500", "Authorization failed. Please specify the correct User and Password.");
                } else {
                    // Every other failure from the try block is wrapped in AdapterException with
                    // the original exception as its argument.
                    throw new AdapterException(exc);
                }
            } finally {
                // Runs on success and on failure alike, so V() is called on the document after
                // every attempt.
                if (qbfContext != null) qbfContext.V();
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info                        desc='Test and verify the QuickBooks connection.'>");
            s.XI(QbXmlBuilder.ConnectionInputSpec);
            s.XI("<output name=qbfilestatus        desc='The status of the qbfile. 0 indicates it can be connected to. 1 indicates it cannot be connected to (another file may be opened). -1 indicates it could not be determined.'/>");
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

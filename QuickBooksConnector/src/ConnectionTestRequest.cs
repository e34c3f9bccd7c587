/*
 * Checks whether a QuickBooks connection can be opened. Execute gives a QbXmlDocument the optional
 * conn string and the connection settings, calls session.g, then hands success and true to
 * context.Hf. Three known connection failures are recognised by their message text and turned into
 * friendlier 500 errors. Any other failure is wrapped in AdapterException, and session.V runs on
 * success and failure alike.
 */
using System;

namespace QuickBooksConnector
{
	internal class ConnectionTestRequest : QbXmlBuilder, IRequest
	{
		/*
		 * .Synopsis
		 *
		 * Test and verify the QuickBooks connection.
		 *
		 * .Description
		 *
		 * **Result Outputs:**
		 *
		 * Result output is a boolean of 'true', a successful connection to QuickBooks could be made.
		 */
		public void Execute(RequestContext3 context)
		{
			QbXmlDocument session = new QbXmlDocument();
			try
			{
				String conn;
				try
				{
					conn = context.jq("conn");
					if (!StringHelpers.mj(conn))
					{
						// session.n receives conn before ApplyConnectionSettingsToDocument runs,
						// so the settings step works on a document that already holds it.
						session.n(conn);
					}
					ApplyConnectionSettingsToDocument(context, session);
					session.g();
					context.Hf("success", "true");
					context.XU();
				}
				catch (Exception ex)
				{
					String message = ex.Message;
					// IndexOf with a string argument is a case-sensitive, culture-aware search, so
					// the message must contain these fragments exactly; for example, text
					// containing "401 Authorization Required" becomes the user-and-password error.
					if (message.IndexOf("Connection timed out: connect") >= 0
							|| message.IndexOf("Connection failed: A connection attempt failed because the connected party did not properly respond after a period of time") >= 0)
					{
						// Errors thrown from this catch are not caught again, so they leave
						// Execute unwrapped; only the final fallback is wrapped in
						// AdapterException.
						throw ErrorFactory.CreateError("500", "Could not connect to the remote machine. Please check the specified URL, the firewall configuration, and the remote machine.", new object[0]);
					}
					else if (message.IndexOf("Connection refused: connect") >= 0
							|| message.IndexOf("Connection failed: No connection could be made because the target machine actively refused it") >= 0)
					{
						throw ErrorFactory.CreateError("500", "Could not connect to the Remote Connector. Please make sure the Remote Connector is configured and running, and the connection string is correct.", new object[0]);
					}
					else if (message.IndexOf("401 Authorization Required") >= 0)
					{
						throw ErrorFactory.CreateError("500", "Authorization failed. Please specify the correct User and Password.", new object[0]);
					}
					throw new AdapterException(ex);
				}
			}
			finally
			{
				session.V();
			}
		}

		public String Describe()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                        desc='Test and verify the QuickBooks connection.'>");
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.ConnectionInputSpec);
			builder.XI("<output name=success             desc='Whether test success or not.'/>");
			builder.XI("</rsb:info>");
			return builder.ToString();
		}
	}
}

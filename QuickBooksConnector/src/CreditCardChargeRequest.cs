/*
 * Builds a credit card charge request object from the request context, applying connection
 * settings, field mapping and logging. It then either saves the request XML to a file and stops,
 * or calls Nk and writes the mapped custom fields as output. It also supplies info XML describing
 * the inputs and outputs, and a mode value of zero.
 */
using System.Security;

namespace QuickBooksConnector
{
	internal class CreditCardChargeRequest: TransactionFieldMapper, IRequest
	{
		public void ProcessRequest(RequestContext3 sqlInfo)
		{
			CreditCardChargeDeleteRequest qbcmdinfo = new CreditCardChargeDeleteRequest();

			ApplyConnectionSettingsToCreditCardChargeDelete(sqlInfo, qbcmdinfo);

			MapRequestToTransaction(sqlInfo, qbcmdinfo);
			LogRequest(sqlInfo, qbcmdinfo);

			// Depending on this check of the writetofile input, the request is tagged
			// FullRequest=True and the result of Nh is saved. This path returns before Nk,
			// custom-field mapping and output run.
			if (!StringHelpers.mj(sqlInfo.jq("writetofile")))
			{
				qbcmdinfo.Hr("FullRequest=True");
				SaveRequestXmlToFile(sqlInfo, qbcmdinfo.Nh());
				return;
			}

			qbcmdinfo.Nk();

			MapCustomFields(sqlInfo, qbcmdinfo);
			WriteOutput(sqlInfo, qbcmdinfo);
		}

		public string BuildInfoXml()
		{
			XmlBuilder sXml = new XmlBuilder();

			// The info XML is appended in this order: the opening tag with its description, the
			// outputitem input, the shared namespace and input specs, the transaction inputs and
			// outputs, then the closing tag.
			sXml.XI("<rsb:info " +
				"            desc='Adds a Credit card charge in QuickBooks.'>");
			sXml.XI("<input name='outputitem' " +
				"        desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem'/>");
			sXml.XI(QbXmlBuilder.NamespaceDeclaration);
			sXml.XI(QbXmlBuilder.CommonInputSpec);
			sXml.XI(QbXmlBuilder.WriteToFileInputSpec);
			sXml.XI(TransactionInputFields());
			sXml.XI(QuickBooksConnector.TransactionFieldMapper.TransactionOutputFields);
			sXml.XI("</rsb:info>");

			string result = sXml.ToString();
			return result;
		}

		/// <summary>
		/// Returns the constant 0 for every request.
		/// </summary>
		protected internal override int GetQbxmlMode()
		{
			int markerpos = 0;
			return markerpos;
		}

	}
}

/*
 * Builds a CreditCardCreditDeleteRequest from the request context, applies connection settings and
 * transaction fields, and logs it. Depending on a check of the writetofile input, it then either
 * produces output or saves the request XML to a file. Describe returns the XML definition of
 * inputs and outputs, and GetQbxmlMode reports mode 0.
 */
namespace QuickBooksConnector {
	#region New Components

	internal class CreditCardCreditAdder : TransactionHandler, IRequest {
		#region Actions
		#region Add

		public void Execute(RequestContext3 context) {

			CreditCardCreditDeleteRequest request = new CreditCardCreditDeleteRequest();
			ApplyConnectionSettingsToCreditCardCreditDelete(context, request);
			ApplyTransactionFields(context, request);
			LogRequest(context, request);

			if (StringHelpers.mj(context.jq("writetofile")))
			{
				request.wX();
				ApplyCustomFields(context, request);
				WriteOutput(context, request);
			}
			else
			{
				// The FullRequest option is set before wv supplies the XML that gets saved.
				request.wU("FullRequest=True");
				SaveRequestXmlToFile(context, request.wv());
			}

		}
		#endregion
		#endregion

		/// <summary>
		/// Returns the provider definition.
		/// </summary>
		public string Describe() {

			XmlBuilder sb = new XmlBuilder();
			sb.XI("<rsb:info             " +
				"desc='Adds a Credit card credit in QuickBooks.'>");
			sb.XI(QbXmlBuilder.NamespaceDeclaration);
			sb.XI(QbXmlBuilder.CommonInputSpec);
			// Output items default to transaction, and the listed allowed values are transaction,
			// lineitem and expenseitem.
			sb.XI("<input " +
			"name='outputitem'         " +
			"desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' " +
			"default='transaction' " +
			"values='transaction,lineitem,expenseitem'/>");

            sb.XI(QbXmlBuilder.WriteToFileInputSpec);
			sb.XI(TransactionInputSpec());
			sb.XI(TransactionHandler.TransactionOutputSpec);
			sb.XI("</rsb:info>");
			return sb.ToString();
		}

		protected internal override int GetQbxmlMode() {
			int mode = 0;
			return mode;
	}	
}

		#endregion
} 

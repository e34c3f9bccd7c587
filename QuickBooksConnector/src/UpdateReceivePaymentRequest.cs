/*
 * Handles the update of a ReceivePayment. BuildRequestXml returns the operation's descriptor: its
 * own inputs, the shared connection, log and custom-field inputs, and the output fields. Execute
 * checks the qbxmlversion input against 6.0, applies connection settings and passes
 * includeretelements and the required id to a ConfigurationWrapper. It then maps payment and
 * custom fields and calls ProcessResponse with a success message. Every failure, including the
 * missing-id error, reaches the caller as an AdapterException.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for ReceivePayment.
	/// </summary>
	
	internal class UpdateReceivePaymentRequest : ReceivePaymentBase, IRequest 
	{
		public String BuildRequestXml()
		{
			XmlBuilder sb = new XmlBuilder();
      
			sb.Append("<rsb:info                   desc='Updates a ReceivePayment in QuickBooks. Only works with versions which support QB XML 6.0 or higher. Not supported when using QuickBooks Online Edition.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.ConnectionInputSpec + QbXmlBuilder.LogInputSpec); 
			// The default given here, 6.0, is the same minimum that Execute checks.
			sb.Append("<input name=qbxmlversion    desc='The version of QBXML used. It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 6.0.'  def='6.0' />");
			sb.Append("<input name='id'      \t\t   desc='The ReceivePayment ID.' required='true' />");
			sb.Append("<input name='amount'        desc='The amount of the payment received from the Customer. This property is required.' />");
			sb.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,applyto'/>");
			sb.Append("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: ReceivePaymentsAppliedTo.' />");
			sb.Append(BuildInputFields()); 
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);

			sb.Append(OutputFields);
			sb.Append("</rsb:info>");
			return sb.ToString();
		}

		public void Execute(RequestContext3 context)
		{
			ConfigurationWrapper payment = new ConfigurationWrapper();

			try
			{
				String version = context.GetInput("qbxmlversion");
				// The version check runs first, so an older version fails before any connection
				// settings are applied.
				CheckMinimumQbxmlVersion(version, 6.0);
				ApplyConnectionSettingsToConfiguration(context, payment);

				Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("includeretelements"));
				if (false == isEmpty) 
				{
					// includeretelements is forwarded only when it is not empty, prefixed with
					// IncludeRetElements=.
					payment.Translate("IncludeRetElements=" + context.GetInput("includeretelements"));
				}

				isEmpty = StringHelpers.IsEmpty(context.GetInput("id"));
				if (false == isEmpty)
				{
					payment.Apply(context.GetInput("id"));
				}
				else 
				{
					// The id is required; without it nothing more is mapped, and the catch below
					// rethrows this error as an AdapterException.
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "ReceivePayment");
				}

				MapPaymentFields(context, payment);
				// Logging comes after the payment fields are mapped and before Restore and the
				// custom fields.
				LogRequest(context, payment);
				payment.Restore();
				MapCustomFields(context, payment);
				ProcessResponse(context, payment, "Update ReceivePayment Success.");
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		protected internal override Int32 GetQbxmlMode()
		{
			// Every update request in this set returns 1 here.
			Int32 mode = 1;
			return mode;
		}
	}
}

/*
 * Handles the update of a StatementCharge. BuildRequestXml returns its descriptor, which includes
 * the optional editsequence input. Execute applies connection settings to an InvoiceRecord and
 * calls UpdateStatementCharge. That method sets includeretelements, requires an id and sets it as
 * the transaction id. It then applies inputs, logs, calls OpenModification, applies custom fields
 * and ends with WriteAllRows. Failures are wrapped in AdapterException in both methods.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for StatementCharge.
	/// </summary>
	internal class UpdateStatementChargeRequest : StatementChargeRequestBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			
			InvoiceRecord charge = new InvoiceRecord();

			try
			{
				ApplyConnectionSettingsToInvoiceRecord(context, charge);
				UpdateStatementCharge(context, charge);
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}

		}

		public String BuildRequestXml()
		{
			XmlBuilder sb = new XmlBuilder();
      
			sb.Append("<rsb:info                   desc='Updates a StatementCharge in QuickBooks.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);       
			sb.Append("<input name=id              desc='The StatementCharge ID. The StatementCharge must exist in QuickBooks StatementCharge list.' required=true/>");
			sb.Append("<input name=editsequence    desc='Quickbooks assigned value used for versioning. If set, the request will only be accepted if the editsequence is current, preventing the op from overwriting data entered by another user since the editsequence was last obtained. If not set, changes entered here will overwrite any conflicting data.' required=false/>");
			sb.Append("<input name=name            desc='The name of the StatementCharge.' />");
			sb.Append(GetStatementInputFieldSpec()); 
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);

			sb.Append(StatementOutputFieldSpec);
			sb.Append("</rsb:info>");
			return sb.ToString();
		}

		private void UpdateStatementCharge(RequestContext3 context, InvoiceRecord charge)
		{
            try
			{
                    
                String id = context.GetInput("id");
                
                Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("includeretelements"));
                if (false == isEmpty)
                {
                    // includeretelements is set before the id check, so it is applied even when
                    // the id turns out to be missing.
                    charge.SetIncludeRetElements("IncludeRetElements=" + context.GetInput("includeretelements"));
                }
                
                // The flag holds the inverse of its name: it is true when an id is present, so the
                // throw below runs only when the id is empty.
                isEmpty = !StringHelpers.IsEmpty(id);
                if (false == isEmpty)
                {
                    throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "StatementCharge");
                }

                // This is reached only with a non-empty id.
                charge.SetTransactionId(context.GetInput("id"));

                ApplyInputs(context, charge);
                LogRequest(context, charge);
                // Inputs are applied and logged before OpenModification, and custom fields are
                // applied after it.
                charge.OpenModification();
				ApplyCustomFields(context, charge);
				WriteAllRows(context, charge);
                
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		protected internal override Int32 GetQbxmlMode()
		{
			Int32 mode = 1;
			return mode;
		}
	}
}

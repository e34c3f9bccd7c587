/*
 * Handles the update of a VendorCredit. BuildRequestXml returns the descriptor: header inputs,
 * custom fields, expense and item inputs, and the header, expense, item and linked-transaction
 * output groups. Execute applies connection settings to a VendorCreditData, sets
 * includeretelements when given and requires the id. It then applies header fields, logs, calls
 * OpenModification, applies custom fields and ends with BuildOutput. Execute has no try block, so
 * errors reach the caller as thrown, without an AdapterException wrapper.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for VendorCredit.
	/// </summary>
	internal class UpdateVendorCreditRequest : VendorCreditRequestBuilder, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			VendorCreditData credit = new VendorCreditData();

			ApplyConnectionSettingsToVendorCredit(context, credit);
			
			String id = context.GetInput("id");

            Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("includeretelements"));
            if (false == isEmpty)
            {
                credit.SetIncludeRetElements("IncludeRetElements=" + context.GetInput("includeretelements"));
            }

			// Only null and the zero-length string count as missing here; any other string,
			// whitespace included, is accepted as the id.
			Boolean hasId = (id != null && !id.Equals(""));  
			if (false == hasId) 
			{
				throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "VendorCredit");
			}

			credit.SetTransactionId(id);
			
			ApplyHeaderFields(context, credit);
			LogRequest(context, credit);
			// Header fields are applied and logged before OpenModification, and custom fields are
			// applied after it.
			credit.OpenModification();
			ApplyCustomFields(context, credit);
			BuildOutput(context, credit);
		}

		public String BuildRequestXml()
		{
			XmlBuilder sb = new XmlBuilder();
      
			sb.Append("<rsb:info                   desc='Updates a VendorCredit in QuickBooks.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);       
			sb.Append("<input name=id              desc='The VendorCredit ID. The VendorCredit must exist in QuickBooks.' required=true/>");
            sb.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
			sb.Append("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: VendorCreditLineItems, VendorCreditExpenseItems.' />");
			sb.Append(GetHeaderInputs()); 
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);
			sb.Append(GetExpenseInputs()); 
			sb.Append(GetItemInputs()); 

			sb.Append(HeaderOutputFields);
			sb.Append(ExpenseOutputFields);
			sb.Append(ItemOutputFields);
			sb.Append(LinkedTxnOutputFields);

			sb.Append("</rsb:info>");
			return sb.ToString();
		}

		protected internal override Int32 GetQbxmlMode()
		{
			Int32 mode = 1;
			return mode;
		}
	}
}

/*
 * Updates an existing Bill. Execute fills a BillDeleteRequest object with connection settings, the
 * required id, the optional IncludeRetElements and the transaction fields. It then logs the
 * object, calls request.Md, adds custom fields and writes the result through WriteDefaultOutput.
 * Unlike the Account and BillPayment updates, it makes no QBXML version check. Describe declares
 * the outputitem values transaction, lineitem, expenseitem and linkedtxn, and the
 * deleteabsentlines collections.
 */
using System;

namespace QuickBooksConnector
{
	internal class BillUpdateRequest : BillRequestBuilder, IRequest
	{
		/*
		 * .Synopsis
		 *
		 * Updates a Bill in QuickBooks.
		 *
		 * .Description
		 *
		 * **Result Outputs**
		 * 
		 * By default, each result will be an existing Bill object. However, the outputItem parameter can be used to output
		 * a different object, such as a line item, instead.
		 */
		public void Execute(RequestContext3 context)
		{
			try
			{
				BillDeleteRequest request = new BillDeleteRequest();
				ApplyConnectionSettingsToBillDelete(context, request);
				// id
				String id = context.jq("id");
				// Only null and the empty string are rejected here, so a whitespace-only id passes
				// on to request.Ps; this check also runs before the IncludeRetElements option is
				// added.
				if (id == null || id.Equals(""))
				{
					String errorNumber = "500";
					String errorDescription = "Please enter the ID of the {0} you want to update.";
					// Thrown inside the try, so the caller sees this error wrapped in
					// AdapterException.
					throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[] { "Bill" });
				}
				if (!StringHelpers.mj(context.jq("includeretelements")))
				{
					request.Pi("IncludeRetElements=" + context.jq("includeretelements"));
				}
				request.Ps(id);
				FillTransactionFields(context, request);
				LogRequest(context, request);
				request.Md();
				// FillCustomFields runs after LogRequest and request.Md, while
				// FillTransactionFields runs before logging.
				FillCustomFields(context, request);
				WriteDefaultOutput(context, request);
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		public String Describe()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Updates a Bill in QuickBooks.'>");
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			// CommonInputSpec stands in for the separate connection and log specs that the other
			// update classes concatenate.
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='The Bill ID. The Bill must exist in QuickBooks.' required=true/>");
			builder.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
			builder.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: BillLineItems, BillExpenseItems.' />");
			builder.XI(TransactionInputSpec());
			builder.XI(QbXmlBuilder.CustomFieldInputSpec);
			builder.XI(ExpenseInputSpec());
			builder.XI(ItemInputSpec());
			builder.XI(BillRequestBuilder.TransactionOutputSpec);
			builder.XI(BillRequestBuilder.ExpenseOutputSpec);
			builder.XI(BillRequestBuilder.ItemOutputSpec);
			builder.XI(BillRequestBuilder.LinkedTxnOutputSpec2);
			builder.XI("</rsb:info>");
			return builder.ToString();
		}
		protected internal override int GetQbxmlMode()
		{
			int ret = 1;
			return ret;
		}
	}
}

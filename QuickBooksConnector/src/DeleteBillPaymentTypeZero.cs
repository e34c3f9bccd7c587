/*
 * Deletes one bill payment by id. It fills a BillPaymentBuilder with connection settings, the
 * value 0 for wy, and the id, then logs it, calls Kq, and reports the id and success.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteBillPayment.
	/// </summary>
	internal class DeleteBillPaymentTypeZero : BillPaymentBase, IRequest
	{
		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                  desc='Deletes a single BillPayment from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='BillPayment ID. BillPayment must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted BillPayment.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the BillPayment has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description; 
		} 

		/// <summary>
		/// The flow matches DeleteBillPaymentTypeOne step for step. Every exception, including the
		/// missing-id error, leaves as AdapterException.
		/// </summary>
		public void Execute(RequestContext3 context)
		{
			BillPaymentBuilder payment = new BillPaymentBuilder();
			try 
			{
				ApplyConnectionSettingsToBillPayment(context, payment); 
				// Passing 0 here, instead of the 1 used by DeleteBillPaymentTypeOne, is the only
				// difference between the two classes.
				payment.wy(0); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// With no id, the exception is thrown before LogRequest, so no request is logged
				// or sent.
				if (!idMissing) 
				{
					payment.wb(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "BillPayment" }); 
				} 

				LogRequest(context, payment); 
				payment.Kq(); 
				// These outputs run only after Kq succeeds, and the id output echoes the context
				// input.
				context.Hf("id", context.jq("id")); 
				context.Hf("success", "true"); 
				context.XU(); 
			} 
			catch (System.Exception ex) 
			{
				throw new AdapterException(ex); 
			} 
		} 



	} 
}

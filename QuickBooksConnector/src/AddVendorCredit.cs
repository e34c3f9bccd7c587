/*
 * Adds a vendor credit: Execute builds a VendorCreditData from the request context through
 * inherited helpers, then either sends it on or saves its request XML to a file. GetDescription
 * returns the rsb:info spec listing the inputs and output fields for this operation.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for AddVendorCredit.
	/// </summary>
	internal class AddVendorCredit : VendorCreditRequestBuilder, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			VendorCreditData vendorCredit = new VendorCreditData();
			// Connection settings, header fields and the log entry are all applied before the
			// branch below, so both the send path and the file path get them.
			this.ApplyConnectionSettingsToVendorCredit(context, vendorCredit);
			ApplyHeaderFields(context, vendorCredit); 
			this.LogRequest(context, vendorCredit); 
			// The "writetofile" input is passed through StringHelpers.mj, and its negated result
			// picks the branch.
			bool writeToFile = !StringHelpers.mj(context.jq("writetofile")); 
			if (!writeToFile) 
			{
				vendorCredit.JD();
				// Custom fields and BuildOutput run only on this path, so the saved-file path
				// below never applies custom fields.
				ApplyCustomFields(context, vendorCredit);
				BuildOutput(context, vendorCredit); 
			} 
			else 
			{
				// yg is called before Jp, and the string Jp returns is what SaveRequestXmlToFile
				// writes.
				vendorCredit.yg("FullRequest=True"); 
				this.SaveRequestXmlToFile(context, vendorCredit.Jp()); 
			} 
		}

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Adds a VendorCredit in QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI(QbXmlBuilder.WriteToFileInputSpec); 
			// Input specs come before the four output field groups, in the same order each time
			// this is called.
			builder.XI(GetHeaderInputs());
			builder.XI(QbXmlBuilder.CustomFieldInputSpec);
			builder.XI(GetExpenseInputs());
			builder.XI(GetItemInputs());
			builder.XI(VendorCreditRequestBuilder.HeaderOutputFields);
			builder.XI(VendorCreditRequestBuilder.ExpenseOutputFields);
			builder.XI(VendorCreditRequestBuilder.ItemOutputFields);
			builder.XI(VendorCreditRequestBuilder.LinkedTxnOutputFields);
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 
		protected internal override int GetQbxmlMode() 
		{
			// This override returns 0 for this operation.
			int mode = 0; 
			return mode; 
		} 



	} 
}

/*
 * Deletes one employee by id. An EmployeeRecord receives connection settings and the id through
 * ws, is logged, and is sent with Mr, and then the id and success flag are passed back through the
 * context.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteEmployee.
	/// </summary>
	internal class DeleteEmployee : EmployeeMessageHandler, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			EmployeeRecord employee = new EmployeeRecord();
			// Any exception inside the try, including the missing-id error, is rethrown as
			// AdapterException with the original as its argument.
			try 
			{
				ApplyConnectionSettingsToEmployee(context, employee); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// Without an id, execution stops here, and neither LogRequest nor Mr is called.
				if (!idMissing) 
				{
					employee.ws(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Employee" }); 
				} 

				this.LogRequest(context, employee); 
				employee.Mr(); 
				// Reached only after Mr succeeds, so a failed delete never produces a "success"
				// output.
				context.Hf("id", context.jq("id")); 
				context.Hf("success", "true"); 
				context.XU(); 
			} 
			catch (System.Exception ex) 
			{
				throw new AdapterException(ex); 
			} 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single Employee from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Employee ID. Employee must exist in QuickBooks Employee list.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Employee.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Employee has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description; 
		} 

	} 
}

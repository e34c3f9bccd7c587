/*
 * Deletes one estimate by id. It fills an EstimateDeleteRequest with connection settings and the
 * id through ij, logs it, calls xF, and then reports the id and success. The description marks
 * QuickBooks Online Edition as unsupported.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteEstimate.
	/// </summary>
	internal class DeleteEstimate : EstimateRequestBuilder, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			EstimateDeleteRequest estimate = new EstimateDeleteRequest();
			// Everything that can fail here is inside the try, so callers see only
			// AdapterException from this method.
			try 
			{
				ApplyConnectionSettingsToEstimateDelete(context, estimate); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// With no id, the method throws before logging or calling xF.
				if (!idMissing) 
				{
					estimate.ij(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Estimate" }); 
				} 

				LogRequest(context, estimate); 
				estimate.xF(); 
				// The id output echoes the context input, and "success" is the fixed string
				// "true", set only after xF returns.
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
			builder.XI("<rsb:info                   desc='Deletes a single Estimate from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Estimate ID. Estimate must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Estimate.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Estimate has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

/*
 * Closes each QuickBooks connection named by the indexed "connectionguid" inputs that is still
 * registered in the shared QbXmlBuilder.OpenConnections table. GetDescription advertises that
 * single repeatable input.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for CloseConnection.
	/// </summary>
	internal class CloseConnection : QbXmlBuilder, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			// The loop runs count times, so a count of zero closes nothing and produces no error.
			int count = context.jU("connectionguid"); 
			for (int index = 0; index < count; index++) 
			{
				string guid = context.Hv("connectionguid", index); 
				// A guid not found in OpenConnections is skipped silently, with no error and no
				// output.
				if (QbXmlBuilder.OpenConnections.ContainsKey(guid)) 
				{
					// The table entry is cast to ResultBuffer, so an entry of any other type
					// throws InvalidCastException here.
					ResultBuffer connection = (ResultBuffer) QbXmlBuilder.OpenConnections.u(guid); 
					CloseConnection2(context, connection, guid); 
				} 
			} 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                        desc='Closes all specified connections in QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name='connectionguid#'    desc='A unique guid used to identify an individual connection to QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



		private static String ActionName = "closeconnection";
	} 
}

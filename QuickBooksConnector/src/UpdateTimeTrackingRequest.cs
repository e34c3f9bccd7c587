/*
 * Handles the update of a TimeTracking entry. BuildRequestXml returns the descriptor, with the id,
 * duration and transaction date inputs and the shared time fields. Execute applies connection
 * settings to a RequestBuilder, sets includeretelements when given and requires the id. It then
 * applies the time inputs, logs, calls OpenModification, applies time custom fields and ends with
 * WriteAllFields. Every failure, including the missing-id error, reaches the caller as an
 * AdapterException.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for TimeTracking.
	/// </summary>
	internal class UpdateTimeTrackingRequest : TimeTrackingRequestBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			RequestBuilder entry = new RequestBuilder();
			try
			{
				ApplyConnectionSettingsToRequestBuilder(context, entry);

                Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("includeretelements"));
				if (false == isEmpty)
				{
                    // Only a non-empty includeretelements is forwarded, prefixed with
                    // IncludeRetElements=.
                    entry.SetIncludeRetElements("IncludeRetElements=" + context.GetInput("includeretelements"));
				}

				isEmpty = StringHelpers.IsEmpty(context.GetInput("id"));
				if (false == isEmpty) 
				{
					entry.SetTransactionId(context.GetInput("id"));
				}
				else 
				{
					// A missing id stops the update before any time inputs are applied.
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "TimeTracking");
				}

				ApplyTimeInputs(context, entry);
				LogRequest(context, entry);
				// Time inputs are applied and logged before OpenModification, and custom fields
				// only after it.
				entry.OpenModification();
				ApplyTimeCustomFields(context, entry);
				WriteAllFields(context, entry);
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		public String BuildRequestXml()
		{
			XmlBuilder sb = new XmlBuilder();
      
			sb.Append("<rsb:info                      desc='Updates a TimeTracking in QuickBooks.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);       
			sb.Append("<input name=id                 desc='The TimeTracking ID. The TimeTracking must exist in QuickBooks TimeTracking list.' required=true/>");
			sb.Append("<input name='duration'         desc='The duration of time being tracked.Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\".' />");
			sb.Append("<input name='transactiondate'  desc='The date of the transaction. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02. When getting the value of a date property, the date will always be in this format.' />");
			sb.Append(TimeInputFieldSpec); 
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);
			sb.Append(TimeOutputFieldSpec); 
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

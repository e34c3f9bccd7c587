/*
 * Adds a journal entry. Execute fills an EntryBuilder through JournalEntryBase in order:
 * connection settings, header, lines, then the log entry. It then either turns the builder into
 * output rows or saves the request XML to a file. BuildSpec describes the inputs and outputs.
 */
using System;

namespace QuickBooksConnector
{
	internal class JournalEntryAdd : JournalEntryBase, IRequest
	{

		#region "IRequest Members"

		///<summary>Perform the functionality.</summary>
		public void Execute(RequestContext3 nf)
		{
			EntryBuilder xRequest = new EntryBuilder();

			// Any failure in these steps, including the input errors ApplyLines throws, reaches
			// the caller wrapped in AdapterException.
			try
			{
				ApplyConnectionSettingsToEntryBuilder(nf, xRequest);
				ApplyHeader(nf, xRequest);
				ApplyLines(nf, xRequest);
				LogRequest(nf, xRequest);

				if (StringHelpers.mj(nf.jq("writetofile")))
				{
					xRequest.V();
					ApplyCustomFields(nf, xRequest);
					ProcessAll(nf, xRequest);
				}
				else
				{
					xRequest.yV("FullRequest=True");
					SaveRequestXmlToFile(nf, xRequest.k());
				}
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		//Get Description of Add Journal Entry 
		public string BuildSpec()
		{
			XmlBuilder sb = new XmlBuilder();

			sb.XI("<rsb:info             desc='Adds a Journal Entry in QuickBooks.'>");
			sb.XI(QbXmlBuilder.NamespaceDeclaration);
			sb.XI(QbXmlBuilder.CommonInputSpec);
			sb.XI(QbXmlBuilder.WriteToFileInputSpec);
			sb.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
			sb.XI(BuildInputFields());
			sb.XI(QbXmlBuilder.CustomFieldInputSpec);
			sb.XI(JournalEntryBase.OutputFields);
			sb.XI("</rsb:info>");

			string x = sb.ToString();
			return x;
		}

		protected internal override int GetQbxmlMode()
		{
			// Returning 0 makes JournalEntryBase build lines from the linetype inputs, leave the
			// lineid# and linebehavior# inputs out of the spec, and log the request as an Add
			// request.
			int v = 0;

			return v;
		}
		#endregion
	}
}

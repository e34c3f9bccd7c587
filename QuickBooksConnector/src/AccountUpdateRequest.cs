/*
 * Updates one QuickBooks Account. Execute rejects a QBXML version below 6.0, then fills an
 * AccountDeleteRequest object with connection settings, the optional IncludeRetElements, the
 * required id and the account fields. It then logs the object, calls request.Js and passes it to
 * BuildResponse. Describe returns the matching rsb:info input and output spec, and GetQbxmlMode
 * returns 1 to the base class.
 */
using System;

namespace QuickBooksConnector
{
	internal class AccountUpdateRequest : AccountRequestBase, IRequest
	{
		/*
		* .Synopsis
		* Updates an Account in QuickBooks. Only works with versions which support QB XML 6.0 or higher. Not supported when using QuickBooks Online Edition.
		* 
		* .Description
		* Result Outputs
		* 
		* Returns a one row resultset with the updated Account row.
		*/
		public void Execute(RequestContext3 context)
		{
			try
			{
				// check version
				String conn = context.jq("qbxmlversion");
				// The version check comes first, so an old version fails before any request object
				// is built.
				CheckMinimumQbxmlVersion(conn, 6.0d);

				AccountDeleteRequest request = new AccountDeleteRequest();
				ApplyConnectionSettingsToAccountDelete(context, request);
				if (!StringHelpers.mj(context.jq("includeretelements")))
				{
					request.ps("IncludeRetElements=" + context.jq("includeretelements"));
				}
				if (StringHelpers.mj(context.jq("id")))
				{
					String errorNumber = "500";
					String errorDescription = "Please enter the ID of the {0} you want to update.";
					// This error is thrown inside the try, so the caller receives it wrapped in
					// AdapterException like any other failure.
					throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[] { "Account" });
				}
				request.pp(context.jq("id"));
				ReadAccountFields(context, request);
				// Logging runs after every field is set and before request.Js, so the logged
				// object already holds the id and account fields.
				LogRequest(context, request);
				request.Js();
				BuildResponse(context, request);
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		public String Describe()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                  desc='Updates an Account in QuickBooks. Only works with versions which support QB XML 6.0 or higher. Not supported when using QuickBooks Online Edition.'>");
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.ConnectionInputSpec + QbXmlBuilder.LogInputSpec);
			builder.XI("<input name=qbxmlversion   desc='The version of QBXML used.  It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 6.0.'  def='6.0' />");
			builder.XI("<input name=id      \t\t    desc='The account ID.' required='true' />");
			builder.XI(AccountRequestBase.InputSpec);
			builder.XI(AccountRequestBase.OutputSpec);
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

/*
 * Fetches company details from QuickBooks for a request context and copies them into named
 * outputs, while Describe lists those same output names for the processor. Execute builds a
 * CompanyInfoRequest, adds an optional server-certificate setting and the connection settings, and
 * calls YP on it. It then logs the request and the response through the two helpers below before
 * reading each field off the request object. Both helpers read the same "logfile" input, so one
 * file receives both entries. Errors that IsNotFoundError accepts are swallowed; any other
 * exception surfaces as an AdapterException.
 */
using System;

namespace QuickBooksConnector
{
    internal class GetCompanyInfo : QbXmlBuilder, IRequest
    {
        private static string CommandName = "getcompany";

        /*
         Execute a GetCompany. Gets the company information from QuickBooks.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    CompanyInfoRequest msgSetObj;
	    string cert;
	    int i;

	    msgSetObj = new CompanyInfoRequest();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    cert = ctx.jq( "SSLServerCert" );
		    // The SSLServerCert value is passed to l, prefixed with "SSLAcceptServerCert=", only
		    // when StringHelpers.mj returns false for it, and this happens before the connection
		    // settings are applied.
		    if ( !StringHelpers.mj(cert) ) {
			    msgSetObj.l( "SSLAcceptServerCert=" + cert );
		    }
		    this.ApplyConnectionSettingsToCompanyInfo( ctx, msgSetObj );

		    /*
		    Send the message set to QuickBooks
		    */
		    msgSetObj.YP();
		    // Logging comes after YP, so the request and response text are written only if that
		    // call returns without throwing.
		    LogRequest( ctx, msgSetObj );
		    LogResponse( ctx, msgSetObj );

		    // The prefixes "", "legal" and "shipping" used with SetAddressFields line up with the
		    // prefixes Describe passes to its address-output builders, so a change to one side
		    // needs the same change on the other.
		    SetAddressFields( ctx, "", msgSetObj.h() );
		    ctx.Hf( "name", msgSetObj.T() );
		    ctx.Hf( "type", msgSetObj.P() );
		    ctx.Hf( "ein", msgSetObj.m() );
		    ctx.Hf( "email", msgSetObj.x() );
		    ctx.Hf( "fax", msgSetObj.O() );
		    ctx.Hf( "firstmonthfiscal", msgSetObj.V() );
		    // Output keys must match the names in Describe exactly, including the spelling
		    // "firsmonthtax". Otherwise the declared output and the written value no longer share
		    // a name.
		    ctx.Hf( "firsmonthtax", msgSetObj.r() );
		    SetAddressFields( ctx, "legal", msgSetObj.A() );
		    ctx.Hf( "legalname", msgSetObj.g() );
		    ctx.Hf( "phone", msgSetObj.u() );
		    ctx.Hf( "openedcompanyfile", msgSetObj.l("QBOpenCompanyFile") );
		    // Each index i from 0 up to the count returned by S() writes one services_domain,
		    // services_status and services_name value at position i, matching the numbered
		    // services_ outputs in Describe. A count of 0 writes none.
		    for (i = 0; i < msgSetObj.S(); i++) {
		        ctx.q( "services_domain", msgSetObj.c(i), i );
		        ctx.q( "services_status", msgSetObj.u(i), i );
		        ctx.q( "services_name", msgSetObj.S(i), i );
		    }
		    SetAddressFields( ctx, "shipping", msgSetObj.i() );
		    ctx.Hf( "ssn", msgSetObj.Z() );
		    ctx.Hf( "taxform", msgSetObj.Yh() );
		    ctx.Hf( "website", msgSetObj.YT() );
		    ctx.XU();
	    } catch(Exception e) {
	        // A swallowed not-found error keeps whatever outputs were already set and returns
	        // normally without reaching ctx.XU.
	        if( ! this.IsNotFoundError( e ) ) {
            	    throw new AdapterException(e);
	        }
	    }

        }

        /*
         Describe
         This method is called by the processor when it wants to get information about a Connector.
        */
        public string Describe( ) 
        {
            XmlBuilder infoBuilder;

            infoBuilder = new XmlBuilder( );

            infoBuilder.XI( "<rsb:info               desc='Gets the company information from QuickBooks.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( QbXmlBuilder.AddressOutputXml("", "Company") );
            infoBuilder.XI( "<output name='name'                  desc='Company name.'/>" );
            infoBuilder.XI( "<output name='type'                  desc='The type of company.'/>" );
            infoBuilder.XI( "<output name='ein'                   desc='The EIN of the company.'/>" );
            infoBuilder.XI( "<output name='email'                 desc='Company email address.'/>" );
            infoBuilder.XI( "<output name='fax'                   desc='Company fax number.'/>" );
            infoBuilder.XI( "<output name='firstmonthfiscal'      desc='The first month in the company fiscal year.'/>" );
            infoBuilder.XI( "<output name='firsmonthtax'          desc='The first month in the company tax year.'/>" );
	    infoBuilder.XI( "<output name='legaladdress'         desc='Full legal address of the company.'/>" );
	    infoBuilder.XI( QbXmlBuilder.BuildAddressOutputXml("legal", "Company", "legal ") );
            infoBuilder.XI( "<output name='legalname'            desc='Legal company name.'/>" );
            infoBuilder.XI( "<output name='phone'                 desc='Company phone number.'/>" );
            infoBuilder.XI( "<output name='services_domain#'      desc='Indicates the provider of the service that the company is (or has been) subscribed to. For example: \"Intuit\".'/>" );
            infoBuilder.XI( "<output name='services_status#'      desc='The status of the Intuit service that the company is (or has been) subscribed to.'/>" );
            infoBuilder.XI( "<output name='services_name#'        desc='The name of the Intuit service that the company is (or has been) subscribed to.'/>" );
	    infoBuilder.XI( QbXmlBuilder.BuildAddressOutputXml("shipping", "Company", "shipping ") );
            infoBuilder.XI( "<output name='ssn'                   desc='The SSN of the company.'/>" );
            infoBuilder.XI( "<output name='taxform'               desc='The tax form used by the company.'/>" );
            infoBuilder.XI( "<output name='website'               desc='Company website URL.'/>" );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

        /*
         LogRequest
         Logs the request XML to the request log file.
        */
        protected internal void LogRequest( RequestContext3 ctx, CompanyInfoRequest msgSetObj ) {
	    string logFile;

	    logFile = ctx.jq( "logfile" );
	    // Nothing is written when StringHelpers.mj returns true for the logfile input. Otherwise
	    // the text from b is passed to A under a "Request:" header, just as LogResponse does with
	    // c under "Response:".
	    if ( !StringHelpers.mj(logFile) ) {
		    LogManager.Q(logFile).A(2, "\r\nRequest:\r\n" + msgSetObj.b() );
	    }
        }

        /*
         LogResponse
         Logs the response XML to the response log file.
        */
        protected internal void LogResponse( RequestContext3 ctx, CompanyInfoRequest msgSetObj ) {
	    string logFile;

	    logFile = ctx.jq( "logfile" );
	    if ( !StringHelpers.mj(logFile) ) {
		    LogManager.Q(logFile).A(2, "\r\nResponse:\r\n" + msgSetObj.c() );
	    }
        }

    }
}

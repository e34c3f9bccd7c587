using System;
using System.Globalization;

namespace QuickBooksConnector
{
    internal class GetInvoice : InvoiceXmlHandler, IRequest
    {
        /*
         Execute a GetInvoice. Gets a single Invoice in QuickBooks by ID.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

            InvoiceData msgSetObj;
            CultureInfo curCulture;

	    msgSetObj = new InvoiceData();

	    try {
                curCulture = CultureInfo.CurrentCulture;
                if( StringHelpers.mj( ctx.jq("rcculture") ) == false ) {
                    curCulture = QbXmlBuilder.GetCultureFromName( ctx.jq("rcculture") );
                }

	        /*
	          Do any common processing for all input
	        */
                ApplyConnectionSettingsToInvoice( ctx, msgSetObj );

	        /*
		    Validate required and unallowed input.
	        */
                msgSetObj.Hc( true );
                if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
                    this.LogRequest( ctx, msgSetObj );
	            msgSetObj.Kd( ctx.jq( "id" ) );
                    BuildResponse( ctx, msgSetObj, curCulture );
                } else {
                    throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to retrieve.", new object[] { "Invoice" } );
                }
	    } catch(Exception e) {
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

            infoBuilder.XI( "<rsb:info             desc='Gets a single Invoice in QuickBooks by ID.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id        desc='Invoice ID.' required=true/>" );
            infoBuilder.XI( "<input name='rcculture'            desc='The remote connector culture to use for converting strings to doubles. This may not match the current machine (which will change how values come back from QB).' />" );
            infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='"+ "transaction" +","+ "lineitem" +","+ "linkedtxn"  +"'/>");
	    infoBuilder.XI( InvoiceXmlHandler.OutputSpec );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

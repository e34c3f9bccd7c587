using System;

namespace QuickBooksConnector
{
    internal class DeleteSalesReceipt : SalesReceiptMessage, IRequest
    {

        /*
         Execute a DeleteSalesReceipt. Deletes a single SalesReceipt in QuickBooks. Not supported when using QuickBooks Online Edition.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

            IRequestWriter msgSetObj;

            msgSetObj = new IRequestWriter();

            try {
	        /*
	         Do any common processing for all input
	        */
	        this.ApplyConnectionSettingsToRequestWriter( ctx, msgSetObj );

                /*
                    Validate required and unallowed input.
                */
                if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
	            msgSetObj.ne( ctx.jq( "id" ) );
                } else {
                    throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to delete.", new object[] { "SalesReceipt" } );
                }

	        /*
	         Log the request
	        */
	        LogRequest( ctx, msgSetObj );

	        /*
		    Send the message set to QuickBooks
	        */
	        msgSetObj.nh();

                /*
                    Return output items.
                */
                ctx.Hf( "id", ctx.jq( "id" ) );
                ctx.Hf( "success", "true" );
                ctx.XU();
	    } catch(Exception e) {
	        throw new AdapterException( e );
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

            infoBuilder.XI( "<rsb:info                   desc='Deletes a single Sales Receipt in QuickBooks. Not supported when using QuickBooks Online Edition.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id              desc='Sales Receipt ID. Sales Receipt must exist in QuickBooks.' required=true/>" );
            infoBuilder.XI( "<output name=id             desc='ID of the deleted Sales Receipt.' />" );
            infoBuilder.XI( "<output name=success        desc='Boolean indicating that the Sales Receipt has been successfully deleted from QuickBooks.'/>" );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

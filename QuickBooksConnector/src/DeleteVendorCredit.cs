using System;

namespace QuickBooksConnector
{
    internal class DeleteVendorCredit : VendorCreditRequestBuilder, IRequest
    {
        /*
         Execute a DeleteVendorCredit. Deletes a single VendorCredit from QuickBooks.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

            VendorCreditData msgSetObj;
	    string id;

	    msgSetObj = new VendorCreditData();

	    /*
	      Do any common processing for all input
	    */
	    this.ApplyConnectionSettingsToVendorCredit( ctx, msgSetObj );

	    /*
	      Validate required and unallowed input.
	    */
	    id = ctx.jq( "id" );
	    if ( id == null || id.Equals( "" ) ) {
	       throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to delete.", new object[] { "VendorCredit" } );
	    }
	    msgSetObj.yp( id );

	    /*
	      Log the request
	    */
	    this.LogRequest( ctx, msgSetObj );

	    /*
	      Send the message set to QuickBooks
	    */
	    msgSetObj.JQ();

            /*
              Return output items.
            */
            ctx.Hf( "id", ctx.jq( "id" ) );
            ctx.Hf( "success", "true" );
            ctx.XU();

        }

        /*
         Describe
         This method is called by the processor when it wants to get information about a Connector.
        */
        public string Describe( ) 
        {
            XmlBuilder infoBuilder;

            infoBuilder = new XmlBuilder( );

            infoBuilder.XI( "<rsb:info                   desc='Deletes a single VendorCredit from QuickBooks.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id              desc='VendorCredit ID. VendorCredit must exist in QuickBooks.' required=true/>" );
            infoBuilder.XI( "<output name=id             desc='ID of the deleted VendorCredit.' />" );
            infoBuilder.XI( "<output name=success        desc='Boolean indicating that the VendorCredit has been successfully deleted from QuickBooks.'/>" );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

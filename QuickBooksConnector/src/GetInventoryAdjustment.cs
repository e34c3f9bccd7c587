using System;

namespace QuickBooksConnector
{
    internal class GetInventoryAdjustment : InventoryAdjustmentBase, IRequest
    {
        /*
         Execute a GetInventoryAdjustment. Gets a single inventory adjustment in QuickBooks by ID.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    InventoryAdjustmentDeleteRequest msgSetObj;

	    msgSetObj = new InventoryAdjustmentDeleteRequest();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    ApplyConnectionSettingsToInventoryAdjustmentDelete( ctx, msgSetObj );

		    /*
		    Validate required and unallowed input.
		    */
		    if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
		    LogRequest( ctx, msgSetObj );
		    msgSetObj.jA( ctx.jq( "id" ) );
		    ReadResponse( ctx, msgSetObj );	    
		    } else {
			    throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to retrieve.", new object[] { "InventoryAdjustment" } );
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

            infoBuilder.XI( "<rsb:info             desc='Gets a single inventory adjustment in QuickBooks by ID.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id           desc='The id of the inventory adjustment.' required=true/>" );
    	    infoBuilder.XI( "<input name='outputitem' desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='"+ "transaction" +","+ "lineitem" +"'/>");
	    infoBuilder.XI( InventoryAdjustmentBase.OutputSpec );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

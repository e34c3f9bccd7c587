using System;

namespace QuickBooksConnector
{
    internal class GetItem : ItemCommandBase, IRequest
    {
        /*
         Execute a GetItem. Gets a single Item in QuickBooks.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    ItemDeleteRequest msgSetObj;

	    msgSetObj = new ItemDeleteRequest();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    this.ApplyConnectionSettingsToItemDelete( ctx, msgSetObj );
		    this.r( ctx, msgSetObj );

		    /*
		    Either the id or name must be set.
		    */
		    if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
			    msgSetObj.cd( ctx.jq( "id" ) );
			    A( ctx, msgSetObj );
		    } else if ( StringHelpers.mj( ctx.jq( "name" ) ) == false ) {
			    msgSetObj.ca( ctx.jq( "name" ) );
			    A( ctx, msgSetObj );
		    } else {
			    throw ErrorFactory.CreateError( "500", "Either id or name must be provided.", new object[0] );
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
	    
            infoBuilder.XI( "<rsb:info              desc='Gets a single Item in QuickBooks.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id         desc='Item ID. Either id or name must be provided.' />" );
            infoBuilder.XI( "<input name=name       desc='Item name. Either id or name must be provided.' />" );
    	    infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='"+ "entity" +","+ "lineitem" +","+ "salestaxitem" +"'/>");
            infoBuilder.XI( ItemCommandBase.c );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

using System;

namespace QuickBooksConnector
{
    internal class GetCustomer : CustomerRequestHandler, IRequest
    {
        /*
         Execute a GetCustomer. Gets a single Customer in QuickBooks.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    AddMessageBuilder msgSetObj;

	    msgSetObj = new AddMessageBuilder();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    this.ApplyConnectionSettingsToAddMessage( ctx, msgSetObj );
		    LogRequest( ctx, msgSetObj );

		    /*
		    Either the id or name must be set.
		    */
		    if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
			    msgSetObj.QZ( ctx.jq( "id" ) );
			    ProcessResponse( ctx, msgSetObj );
		    } else if ( StringHelpers.mj( ctx.jq( "name" ) ) == false ) {
			    msgSetObj.HQ( ctx.jq( "name" ) );
			    ProcessResponse( ctx, msgSetObj );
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

            infoBuilder.XI( "<rsb:info                  desc='Gets a single Customer in QuickBooks.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name='id'      \t\t  desc='The customer ID. Either id or name must be provided.' />" );
            infoBuilder.XI( "<input name='name'    \t\t  desc='The customer name. Either id or name must be provided.' />" );
            infoBuilder.XI( "<input name='includejobs'  desc='Whether or not to include jobs among the results.' values='TRUE, FALSE' Default='FALSE' />" );
            infoBuilder.XI( "<input name='simplifyaggregates' desc='A boolean indicating if aggregates outputs should be simplified.' default='true'/>" );
            infoBuilder.XI( "<input name='outputitem'   desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='" + "note" + "," + "entity" + "," + "shipto" + "," + "customer" + "'/>" );
            infoBuilder.XI( CustomerRequestHandler.OutputFieldDefinitions );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString(  );

        }

    }
}

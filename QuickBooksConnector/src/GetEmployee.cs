using System;

namespace QuickBooksConnector
{
    internal class GetEmployee : EmployeeMessageHandler, IRequest
    {
        /*
         Execute a GetEmployee. Gets a single Employee in QuickBooks.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    EmployeeRecord msgSetObj;

	    msgSetObj = new EmployeeRecord();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    ApplyConnectionSettingsToEmployee( ctx, msgSetObj );
		    this.LogRequest( ctx, msgSetObj );

		    /*
		    Either the id or name must be set.
		    */
		    if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
			    msgSetObj.ws( ctx.jq( "id" ) );
			    ProcessWithDefaults( ctx, msgSetObj );
		    } else if ( StringHelpers.mj( ctx.jq( "name" ) ) == false ) {
			    msgSetObj.wK( ctx.jq( "name" ) );
			    ProcessWithDefaults( ctx, msgSetObj );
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

            infoBuilder.XI( "<rsb:info                  desc='Gets a single Employee in QuickBooks.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id      \t\tdesc='The Employee ID. Either id or name must be provided.' />" );
            infoBuilder.XI( "<input name=name    \t\tdesc='The Employee name. Either id or name must be provided.' />" );
	    infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='"+ "entity" +","+ "earnings" +"'/>" );
            infoBuilder.XI( EmployeeMessageHandler.OutputSpec );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

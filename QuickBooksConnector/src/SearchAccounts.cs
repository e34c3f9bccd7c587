using System;

namespace QuickBooksConnector
{
    internal class SearchAccounts : AccountRequestBase, IRequest
    {

        /*
         Execute a GetAccount. Searches Accounts in QuickBooks by name.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    AccountDeleteRequest msgSetObj;

	    msgSetObj = new AccountDeleteRequest();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    this.ApplyConnectionSettingsToAccountDelete( ctx, msgSetObj );
		    LogRequest( ctx, msgSetObj );

		    /*
		    Either the id or name must be set.
		    */
		    if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
			    msgSetObj.pp( ctx.jq( "id" ) );
		    } else if ( StringHelpers.mj( ctx.jq( "name" ) ) == false ) {
			    msgSetObj.pw( ctx.jq( "name" ) );
		    } else {
			    throw ErrorFactory.CreateError( "500", "Either id or name must be provided.", new object[0] );
		    }

		    BuildResponse( ctx, msgSetObj );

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

            infoBuilder.XI( "<rsb:info                   desc='Searches Accounts in QuickBooks by name.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id      \t\tdesc='The account ID. Either id or name must be provided.' />" );
            infoBuilder.XI( "<input name=name    \t\tdesc='The account name. Either id or name must be provided.' />" );
            infoBuilder.XI( AccountRequestBase.OutputSpec );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString(  );

        }

    }
}

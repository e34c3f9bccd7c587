using System;

namespace QuickBooksConnector
{
    internal class SearchDeposits : DepositRequestBase, IRequest
    {
        /*
         Execute a GetDeposit. Searches Deposit in QuickBooks by id.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    DepositMessageBuilder msgSetObj;
	    string id;

	    msgSetObj = new DepositMessageBuilder();

	    /*
	    Do any common processing for all input
	    */
	    ApplyConnectionSettingsToDepositMessage( ctx, msgSetObj );

	    /*
	    Validate required and unallowed input.
	    */
	    id = ctx.jq( "id" );
	    if ( id == null || id.Equals( "" ) ) {
	        throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to retrieve.", new object[] { "Deposit" } );
	    }

	    /*
	    Log the request
	    */
	    this.LogRequest( ctx, msgSetObj );

	    /*
	    Send the message set to QuickBooks
	    */
	    msgSetObj.rj( id );
	    ProcessResponse( ctx, msgSetObj );

        }

        /*
         Describe
         This method is called by the processor when it wants to get information about a Connector.
        */
        public string Describe( ) 
        {
            XmlBuilder infoBuilder;

            infoBuilder = new XmlBuilder( );

            infoBuilder.XI( "<rsb:info              desc='Searches Deposit in QuickBooks by id.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id      \t\tdesc='The Deposit ID.'  req='true' />" );
    	    infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='"+ "transaction" +","+ "lineitem" +"'/>");
	    infoBuilder.XI( DepositRequestBase.HeaderOutputs );
            infoBuilder.XI( DepositRequestBase.LineItemOutputs );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

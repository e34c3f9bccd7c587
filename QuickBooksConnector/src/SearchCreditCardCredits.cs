using System;

namespace QuickBooksConnector
{
    internal class SearchCreditCardCredits : TransactionHandler, IRequest
    {
        /*
         Execute a GetCreditCardCredit. Searches CCCharge in QuickBooks by id.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    CreditCardCreditDeleteRequest msgSetObj;
	    string id;

	    msgSetObj = new CreditCardCreditDeleteRequest();

	    /*
	     Do any common processing for all input
	    */
	    ApplyConnectionSettingsToCreditCardCreditDelete( ctx, msgSetObj );

	    /*
	     Validate required and unallowed input.
	    */
	    id = ctx.jq( "id" );
	    if ( id == null || id.Equals( "" ) ) {
	       throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to retrieve.", new object[] { "CreditCardCredit" } );
	    }

	    /*
	     Log the request
	    */
	    LogRequest( ctx, msgSetObj );

	    /*
	     Send the message set to QuickBooks
	    */
	    msgSetObj.wy( id );
	    WriteOutput( ctx, msgSetObj );

        }

        /*
         Describe
         This method is called by the processor when it wants to get information about a Connector.
        */
        public string Describe( ) 
        {
            XmlBuilder infoBuilder;

            infoBuilder = new XmlBuilder( );

            infoBuilder.XI( "<rsb:info              desc='Searches CCCharge in QuickBooks by id.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id      \t\tdesc='The CCCharge ID.'  req='true' />" );
    	    infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='"+ "transaction" +","+ "lineitem" +","+ "expenseitem" +"'/>");
	    infoBuilder.XI( TransactionHandler.TransactionOutputSpec );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

using System;

namespace QuickBooksConnector
{
    internal class SearchBills : BillRequestBuilder, IRequest
    {
        /*
         Execute a GetBill. Searches Bills in QuickBooks by id.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    BillDeleteRequest msgSetObj;
	    string id;

	    msgSetObj = new BillDeleteRequest();

	    /*
	     Do any common processing for all input
	    */
	    this.ApplyConnectionSettingsToBillDelete( ctx, msgSetObj );

	    /*
	     Validate required and unallowed input.
	    */
	    msgSetObj.KP( true );
	    id = ctx.jq( "id" );
	    if ( id == null || id.Equals( "" ) ) {
	       throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to retrieve.", new object[] { "Bill" } );
	    }

	    /*
	     Log the request
	    */
	    LogRequest( ctx, msgSetObj );

	    /*
	     Send the message set to QuickBooks
	    */
	    msgSetObj.Ps( id );
	    WriteDefaultOutput( ctx, msgSetObj );

        }

        /*
         Describe
         This method is called by the processor when it wants to get information about a Connector.
        */
        public string Describe( ) 
        {
            XmlBuilder infoBuilder;

            infoBuilder = new XmlBuilder( );

            infoBuilder.XI( "<rsb:info              desc='Searches Bills in QuickBooks by id.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id      \t\tdesc='The bill ID.'  req='true' />" );
    	    infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='"+ "transaction" +","+ "lineitem" +","+ "expenseitem" +","+ "linkedtxn"  +"'/>");
            infoBuilder.XI( BillRequestBuilder.TransactionOutputSpec );
	    infoBuilder.XI( BillRequestBuilder.ExpenseOutputSpec );
            infoBuilder.XI( BillRequestBuilder.ItemOutputSpec );
            infoBuilder.XI( BillRequestBuilder.LinkedTxnOutputSpec2 );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

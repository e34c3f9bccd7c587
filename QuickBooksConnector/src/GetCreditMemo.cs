using System;

namespace QuickBooksConnector
{
    internal class GetCreditMemo : CreditMemoMapper, IRequest
    {
        /*
         Execute a GetCreditMemo. Gets a single Credit Memo from QuickBooks.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    LineItemQuery msgSetObj;

	    msgSetObj = new LineItemQuery();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    ApplyConnectionSettingsToLineItemQuery( ctx, msgSetObj );

		    /*
		    Validate required and unallowed input.
		    */
		    msgSetObj.F( true );
		    if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
			    LogRequest( ctx, msgSetObj );
			    msgSetObj.SU( ctx.jq( "id" ) );
			    ReadResponse( ctx, msgSetObj );
		    } else {
			    throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to retrieve.", new object[] { "CreditMemo" } );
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

            infoBuilder.XI( "<rsb:info                   desc='Gets a single Credit Memo from QuickBooks.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id              desc='The credit memo ID. The credit memo must exist in QuickBooks.' required=true/>" );
    	    infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='"+ "transaction" +","+ "lineitem" +","+ "linkedtxn"  +"'/>");
	    infoBuilder.XI( CreditMemoMapper.AllOutputFields );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

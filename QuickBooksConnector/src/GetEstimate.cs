using System;

namespace QuickBooksConnector
{
    internal class GetEstimate : EstimateRequestBuilder, IRequest
    {
        /*
         Execute a GetEstimate. Gets a single Estimate in QuickBooks. Not supported when using QuickBooks Online Edition.
         
         @param ctx Context for the processing. Includes the request and response objects.
        */
        public void Execute( RequestContext3 ctx ) {

	    EstimateDeleteRequest msgSetObj;

	    msgSetObj = new EstimateDeleteRequest();

	    try {
		    /*
		    Do any common processing for all input
		    */
		    ApplyConnectionSettingsToEstimateDelete( ctx, msgSetObj );

		    /*
		    Validate required and unallowed input.
		    */
		    if ( StringHelpers.mj( ctx.jq( "id" ) ) == false ) {
		    LogRequest( ctx, msgSetObj );
		    msgSetObj.ij( ctx.jq( "id" ) );
		    WriteResponse( ctx, msgSetObj );	    
		    } else {
			    throw ErrorFactory.CreateError( "500", "Please enter the ID of the {0} you want to retrieve.", new object[] { "Estimate" } );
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

            infoBuilder.XI( "<rsb:info                   desc='Gets a single Estimate in QuickBooks. Not supported when using QuickBooks Online Edition.'>" );
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
            infoBuilder.XI( "<input name=id              desc='Estimate ID.' required=true/>" );
    	    infoBuilder.XI( "<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='"+ "transaction" +","+ "lineitem" +","+ "linkedtxn"  +"'/>");
	    infoBuilder.XI( EstimateRequestBuilder.OutputFields );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

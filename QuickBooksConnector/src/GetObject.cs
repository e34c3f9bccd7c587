/*
 * Performs a generic get for a QuickBooks object identified by an id, and Describe advertises the
 * inputs it accepts, including the include flags and raw XML. Execute attaches the context and
 * applies connection settings to a QbXmlDocument. Unless ApplyRequestHeader returns true, it then
 * validates the id, logs, adds the include options and passes the id to m. WriteResponse runs on
 * both paths.
 */
using System;

namespace QuickBooksConnector
{
    internal class GetObject : ObjectRequestBase, IRequest
    {

        public void Execute( RequestContext3 ctx ) {

	    QbXmlDocument msgSetObj;
	    string id;

	    msgSetObj = new QbXmlDocument();
	    // AttachRequest must run before the next line, which reads this.Request.
	    AttachRequest( ctx );
	    ApplyConnectionSettingsToDocument( this.Request, msgSetObj );

	    // When ApplyRequestHeader returns true, id validation, logging and the include options are
	    // all skipped, so no id is required on that path.
	    if ( !ApplyRequestHeader( msgSetObj ) ) {
	        /*
	         Validate required and unallowed input.
	        */
	        id = ctx.jq( "id" );
	        // Only null or exactly empty ids are rejected; an id made of spaces passes through to
	        // m.
	        if ( id == null || id.Equals( "" ) ) {
		    throw ErrorFactory.CreateError( "500", "The id must be specified.", new object[0] );
	        }
	        LogRequestPayload( this.Request, msgSetObj );
	        if ( StringHelpers.V( ctx.jq( "includelineitems" ), false ) ) {
                    msgSetObj.V( "IncludeLineItems=True" );
                }
	        if ( StringHelpers.V( ctx.jq( "includelinkedtxns" ), false ) ) {
                    msgSetObj.V( "IncludeLinkedTxns=True" );
                }
	        msgSetObj.m( id );
	    }

	    // The third argument comes from the OutputRawResponse input through StringHelpers.V with a
	    // default of false, the same call used for the two include flags.
	    WriteResponse( "Object retrieved successfully.", msgSetObj, StringHelpers.V( ctx.jq( "OutputRawResponse" ), false ) );

        }

        public string Describe( ) 
        {
            XmlBuilder infoBuilder;

            infoBuilder = new XmlBuilder( );

            infoBuilder.XI( "<rsb:info                          desc='Generic get, applicable to all objects in your Quickbooks account.'>" );
            infoBuilder.XI( "<rsb:input name=objectname    desc='The name of the object being added. It must be exactly as found in the QuickBooks SDK documentation. For instance: Customer, ItemService etc.'/>" +
                    "<rsb:input name=objecttype    desc='The type of the object being added. List for list items, or Txn for transaction items. Note that the name of the object Id property determines the object type: List items have a ListID property, and transaction items have a TxnID property.' Values='List, Txn' def='List'/>");
            infoBuilder.XI( QbXmlBuilder.NamespaceDeclaration );
            infoBuilder.XI( QbXmlBuilder.CommonInputSpec );
	    infoBuilder.XI( "<rsb:input name=id                 desc='The id of the object to get.'/>" );
	    infoBuilder.XI( "<rsb:input name=includelineitems   desc='Set it to true to include all line items in result.'/>" );
	    infoBuilder.XI( "<rsb:input name=includelinkedtxns  desc='Set it to true to include all linked txns in result.'/>" );
	    infoBuilder.XI( "<rsb:input  name=rawxml            desc='The raw xml to send to Quickbooks processor. If the rawxml is set, the other properties will be ignored and the output will be the unparsed response xml. ' />" );
	    infoBuilder.XI( "<rsb:output name=output:*          desc='The output varies according to different objects.'/>" );
            infoBuilder.XI( "</rsb:info>" );

            return infoBuilder.ToString( );

        }

    }
}

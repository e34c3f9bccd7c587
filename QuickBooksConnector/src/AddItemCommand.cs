namespace QuickBooksConnector
{
    using System;

    /// <summary>
    /// The adds an item, service, non-inventory part, etc. in QuickBooks.
    /// </summary>
    internal class AddItemCommand : ItemCommandBase, IRequest
    {
        /// <summary>
        /// Performs the processing of the request.
        /// </summary>
        /// <param name="_params">Parameter object for the class.</param>
        public void Execute(RequestContext3 _params)
        {
            ItemDeleteRequest query = new ItemDeleteRequest();
            try
            {
                // Generic parameters are applied to the request before the name check, so a
                // missing name still fails after this step.
                ProcessGenericParams(_params, query);
                // A null or empty name is rejected before any field is set or anything is sent.
                // The catch below rethrows that error wrapped in an AdapterException.
                if (StringHelpers.IsNullOrEmpty(_params.Get("name")))
                    throw ErrorFactory.CreateError("500", "Item name is missing.", new object[0]);

                // Add the name of the item.
                query.SetName(_params.Get("name"));
                
                SetFieldIfPresent(_params, query);
                SetItemTypeFields(_params, query);
                
                // Any non-empty writetofile value saves the request XML instead of sending it.
                // Only a null or empty value sends it to QuickBooks.
                if (StringHelpers.IsNullOrEmpty(_params.Get("writetofile")))
                {
                    // Build the set of parameters to send and request.
                    query.BuildRequest();
                    // Runs after BuildRequest and before SendToQB. The owner ID is added only on
                    // the send path, never to a request saved to file.
                    AddOwnerId(_params, query);
                    SendToQB(_params, query);
                }
                else
                {
                    // Only the saved-to-file request gets the FullRequest option. It gets no owner
                    // ID, and nothing is sent.
                    query.AddOption("FullRequest=True");
                    this.SaveRequestXmlToFile(_params, query.GetXml());
                }
            }
            catch (Exception e)
            {
                // Every failure, including the missing-name error, reaches callers as an
                // AdapterException wrapping the original.
                throw new AdapterException(e);
            }
        }
    
        /// <summary>
        /// Return the XML metadata for the class.
        /// </summary>
        /// <returns>The XML metadata describing the API.</returns>
        public string GetDescription()
        {
            XmlBuilder builder = new XmlBuilder();
            builder.AppendLine("<rsb:info                      desc='Adds an Item in QuickBooks.'>");
            builder.AppendLine(QbXmlBuilder.NamespaceDeclaration);
            builder.AppendLine(QbXmlBuilder.CommonInputSpec);
            builder.AppendLine(QbXmlBuilder.WriteToFileInputSpec);
            // Marked required to match the name check in Execute.
            builder.AppendLine("<input name=name               desc='The name of the item.' required=true/>");            
            builder.AppendLine("<input name=account            desc='Account name this item is associated with. This must exist in QuickBooks (in Chart of Accounts).'/>");
            builder.AppendLine("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,lineitem,salestaxitem'/>");
            builder.AppendLine(ItemCommandBase.ItemFieldsInputSpec);
            builder.AppendLine("<input name=type               desc='Item type to add.' required='true' />");
            builder.AppendLine("<input name=cogsaccount        desc='Cost of Goods Sold account for this item.' />");
            builder.AppendLine("<input name=assetaccount       desc='Inventory asset account for this item (if this is an inventory item).' />");
            builder.AppendLine(QbXmlBuilder.CustomFieldInputSpec);
            builder.AppendLine(ItemCommandBase.ItemOutputSpec);
            builder.AppendLine("</rsb:info>");
            
            return builder.ToString();
        }
    
        /// <summary>
        /// Returns the qbXML mode of this command (0: an add).
        /// </summary>
        /// <returns>The mode.</returns>
        protected internal override int GetQbxmlMode()
        {
            int fields = 0;
            // Always returns 0.
            return fields;
        }
    }
}

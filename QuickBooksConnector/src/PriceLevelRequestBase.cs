/*
 * Helpers shared by price-level requests copy the price-level fields and per-item price lines from
 * the request context into a RequestXmlWriter, log the outgoing request and its reply, and turn
 * the reply into output rows. A derived request calls ApplyPriceLevelFields, ApplyItemLines and
 * LogRequest before sending, then BuildResponse or BuildFilteredResponse afterwards. The value
 * from the derived GetQbxmlMode picks the branches: 0 takes the add path and 1 the update path for
 * item counting, line reuse and log headings.
 */
using System;

namespace QuickBooksConnector
{
    internal class PriceLevelRequestBase : QbXmlBuilder
    {
        /// <summary>
        /// A field goes to the writer only when its context value is non-null, so unset inputs
        /// leave the writer untouched. Any failure, including an unknown type, is rethrown wrapped
        /// in an AdapterException.
        /// </summary>
        protected internal void ApplyPriceLevelFields(RequestContext3 context, RequestXmlWriter request)
        {
            try
            {
                if (context.jq("name") != null)
                {
                    request.g(context.jq("name"));
                }
                if (context.jq("priceleveltype") != null)
                {
                    // Lower-casing makes the match case-insensitive: "PerItem" and "PERITEM" both
                    // send 2 to request.b, while "FixedPercentage" sends 1.
                    string priceLevelType = context.jq("priceleveltype").ToLower();
                    if (priceLevelType.Equals("fixedpercentage"))
                    {
                        request.b(1);
                    }
                    else if (priceLevelType.Equals("peritem"))
                    {
                        request.b(2);
                    }
                    else
                    {
                        // Any other non-null value, even an empty string, ends here with code 500,
                        // and the two arguments fill the message's placeholders.
                        string code = "500";
                        string message = "Unknown {0}. Please set one of the following: {1}.";
                        object[] arguments = new object[2];
                        arguments[0] = "PriceLevelType";
                        arguments[1] = "FixedPercentage, PerItem";
                        throw ErrorFactory.CreateError(code, message, arguments);
                    }
                }
                // Unlike the other fields, isactive is gated by the StringHelpers.mj test instead
                // of a null check, and its text passes through BoolConverter.d first.
                if (!StringHelpers.mj(context.jq("isactive")))
                {
                    request.h(BoolConverter.d(context.jq("isactive")));
                }
                if (context.jq("pricelevelfixedpercentage") != null)
                {
                    request.u(context.jq("pricelevelfixedpercentage"));
                }
                if (context.jq("pricelevelperitemret_currencyref_fullname") != null)
                {
                    // The currency reference is sent as name=value text to request.r, under the
                    // same CurrencyName and CurrencyId keys that WriteFields passes to request.r
                    // for output.
                    request.r("CurrencyName=" + context.jq("pricelevelperitemret_currencyref_fullname"));
                }
                if (context.jq("pricelevelperitemret_currencyref_listid") != null)
                {
                    request.r("CurrencyId=" + context.jq("pricelevelperitemret_currencyref_listid"));
                }
            }
            catch (Exception ex)
            {
                throw new AdapterException(ex);
            }
        }
        /// <summary>
        /// Writes one set of line values for each requested item, reusing an existing writer line
        /// when the item's list id or full name matches one.
        /// </summary>
        protected internal void ApplyItemLines(RequestContext3 context, RequestXmlWriter request)
        {
            int itemCount = 0;
            // Update mode (1) takes the count from context.jU("item_behavior"). Add mode (0) takes
            // the largest XX value among parameters matching pricelevelperitemret_itemref*, so
            // values 2 and 3 give 3. Any other mode leaves it 0 and writes no lines.
            if (GetQbxmlMode() == 1)
            {
                itemCount = context.jU("item_behavior");
            }
            else if (GetQbxmlMode() == 0)
            {
                IRequestParams parameters = context.Xp();
                string[] names = parameters.XR("pricelevelperitemret_itemref*");
                for (int i = 0; i < names.Length; i++)
                {
                    if (parameters.XX(names[i]) > itemCount)
                    {
                        itemCount = parameters.XX(names[i]);
                    }
                }
            }
            for (int index = 0; index < itemCount; index++)
            {
                string listId = context.Hv("pricelevelperitemret_itemref_listId", index);
                string fullName = context.Hv("pricelevelperitemret_itemref_fullname", index);
                string customPrice = context.Hv("pricelevelperitemret_customprice", index);
                string customPricePercent = context.Hv("pricelevelperitemret_custompricepercent", index);
                string action = "ADD";
                int lineIndex = request.E();
                for (int line = 0; line < request.E(); line++)
                {
                    // A null list id or full name never matches, so an item given only by name is
                    // compared on names alone.
                    bool listIdMatches = listId != null && request.Q(line).ToLower().Equals(listId.ToLower());
                    bool fullNameMatches = fullName != null && request.V(line).ToLower().Equals(fullName.ToLower());
                    if (listIdMatches || fullNameMatches)
                    {
                        lineIndex = line;
                        action = "UPDATE";
                        break;
                    }
                }
                // Only update mode calls request.n() just for unmatched items, and it backfills a
                // missing list id or full name from the matched line so the y and d calls below
                // rewrite it. Add mode calls n() for every item, even on a match.
                if (GetQbxmlMode() == 1)
                {
                    if (action.Equals("ADD"))
                    {
                        request.n();
                    }
                    else if (action.Equals("UPDATE"))
                    {
                        if (fullName == null)
                        {
                            fullName = request.V(lineIndex);
                        }
                        if (listId == null)
                        {
                            listId = request.Q(lineIndex);
                        }
                    }
                }
                else if (GetQbxmlMode() == 0)
                {
                    request.n();
                }
                // A list id of "-1" is handled like an absent one. Custom price and percent are
                // sent only when they pass the negated StringHelpers.mj test.
                if (listId != null && listId != "-1")
                {
                    request.y(lineIndex, listId);
                }
                if (fullName != null)
                {
                    request.d(lineIndex, fullName);
                }
                if (!StringHelpers.mj(customPrice))
                {
                    request.u(lineIndex, customPrice);
                }
                if (!StringHelpers.mj(customPricePercent))
                {
                    request.h(lineIndex, customPricePercent);
                }
            }
        }
        /// <summary>
        /// Passes an empty FieldFilter, which WriteFields treats as a request for every filtered
        /// field.
        /// </summary>
        protected internal void BuildResponse(RequestContext3 context, RequestXmlWriter request, string itemPrefix)
        {
            BuildFilteredResponse(context, request, itemPrefix, new FieldFilter<string>());
        }
        protected internal void BuildFilteredResponse(RequestContext3 context, RequestXmlWriter request, string itemPrefix, FieldFilter<string> fields)
        {
            // After the reply is logged, outputitem chooses the layout. An exact "lineitem" emits
            // one row per writer line, each with the price-level fields, and no rows when E() is
            // 0. Any other value emits the line values and fields as a single row closed by
            // context.XU().
            LogResponse(context, request);
            string outputItem = context.jq("outputitem");
            if (!StringHelpers.mj(outputItem) && outputItem.Equals("lineitem"))
            {
                if (request.E() > 0)
                {
                    WriteItemLines(context, request, true, itemPrefix, fields);
                }
            }
            else
            {
                WriteItemLines(context, request, false, "", fields);
                WriteFields(context, request, fields);
                context.XU();
            }
        }
        private void WriteFields(RequestContext3 context, RequestXmlWriter request, FieldFilter<string> fields)
        {
            // An empty filter (c() of 0) lets every filtered field through. Otherwise only listed
            // names are written, such as "ListID" for id or "CurrencyRef" for the currency full
            // name.
            int fieldCount = fields.c();
            if (fieldCount == 0 || fields.Contains("ListID"))
            {
                context.Hf("id", request.g());
            }
            if (fieldCount == 0 || fields.Contains("Name"))
            {
                context.Hf("name", request.y());
            }
            if (fieldCount == 0 || fields.Contains("IsActive"))
            {
                context.Hf("isactive", string.Concat(request.b()));
            }
            if (fieldCount == 0 || fields.Contains("EditSequence"))
            {
                context.Hf("editsequence", request.r("EditSequence"));
            }
            if (fieldCount == 0 || fields.Contains("PriceLevelFixedPercentage"))
            {
                context.Hf("pricelevelfixedpercentage", request.x());
            }
            if (fieldCount == 0 || fields.Contains("CurrencyRef"))
            {
                context.Hf("pricelevelperitemret_currencyref_fullname", request.r("CurrencyName"));
            }
            if (fieldCount == 0 || fields.Contains("Currency.ListId"))
            {
                context.Hf("pricelevelperitemret_currencyref_listid", request.r("CurrencyId"));
            }
            // The two timestamps ignore the filter and are written only when their values pass the
            // negated StringHelpers.mj test.
            if (!StringHelpers.mj(request.r("TimeCreated")))
            {
                context.Hf("timecreated", request.r("TimeCreated"));
            }
            if (!StringHelpers.mj(request.r("TimeModified")))
            {
                context.Hf("timemodified", request.r("TimeModified"));
            }
            // Codes 1 and 2 mirror the ones ApplyPriceLevelFields sends to request.b, and any
            // other value leaves priceleveltype unset.
            int priceLevelType = request.h();
            if (priceLevelType == 1)
            {
                context.Hf("priceleveltype", "FixedPercentage");
            }
            else if (priceLevelType == 2)
            {
                context.Hf("priceleveltype", "PerItem");
            }
        }
        /// <summary>
        /// When oneRowPerItem is true, each line is followed by the filtered fields and closed with
        /// context.XU(). Otherwise the lines are only written and the caller closes the row.
        /// </summary>
        private void WriteItemLines(RequestContext3 context, RequestXmlWriter request, bool oneRowPerItem, string itemPrefix, FieldFilter<string> fields)
        {
            for (int line = 0; line < request.E(); line++)
            {
                context.Hf("pricelevelperitemret_itemref_listId#", request.Q(line));
                context.Hf("pricelevelperitemret_itemref_fullname#", request.V(line));
                context.Hf("pricelevelperitemret_customprice#", request.y(line));
                context.Hf("pricelevelperitemret_custompricepercent#", request.d(line));
                if (oneRowPerItem)
                {
                    WriteFields(context, request, fields);
                    context.XU();
                }
            }
        }
        protected internal void LogRequest(RequestContext3 context, RequestXmlWriter request)
        {
            // Nothing is logged unless logfile passes the negated StringHelpers.mj test. Modes 0
            // and 1 log an Add or Update heading with request.i(), while any other mode logs the
            // StringHelpers.rr(this) text and "request sent".
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile))
            {
                string message = "";
                if (GetQbxmlMode() == 1)
                {
                    message = message + "Update request:\r\n" + request.i() + "\r\n";
                }
                else if (GetQbxmlMode() == 0)
                {
                    message = message + "Add request:\r\n" + request.i() + "\r\n";
                }
                else
                {
                    message = message + StringHelpers.rr(this) + " request sent\r\n";
                }
                LogManager.Q(logFile).A(3, "\r\n" + message);
            }
        }
        protected internal void LogResponse(RequestContext3 context, RequestXmlWriter request)
        {
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile))
            {
                // The reply from request.J() is logged at the same level 3 that LogRequest uses.
                LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + request.J());
            }
        }
        public PriceLevelRequestBase()
        {
        }
        /// <summary>
        /// Input descriptors appended by GetInfoXml. The names ending in # correspond to the
        /// per-item values that ApplyItemLines reads with context.Hv.
        /// </summary>
        public static string RequestSpec = "<input name=name           \t\t                          desc='The name of the PriceLevel.'/><input name=priceleveltype                              desc='The type of the PriceLevel.  Either FixedPercentage or PerItem.'/><input name=isactive                                    desc='This property indicates whether the object is currently enabled for use by QuickBooks.'/><input name=pricelevelfixedpercentage                   desc='A fixed discount percentage for the price level.'/><input name=pricelevelperitemret_itemref_listId#        desc='A reference to the Id of the item. Either the Id or FullName property of the item is required on insertion.'/><input name=pricelevelperitemret_itemref_fullname#      desc='A reference to the name of the item. Either the Id or FullName property of the item is required on insertion.'/><input name=pricelevelperitemret_customprice#           desc='A fixed amount for the price.'/><input name=pricelevelperitemret_custompricepercent#    desc='A fixed discount percentage.'/><input name=pricelevelperitemret_currencyref_listid     desc='A reference to the list id of the currency.'/><input name=pricelevelperitemret_currencyref_fullname   desc='A reference to the FullName of the currency.'/>";
        /// <summary>
        /// Output descriptors for the keys that WriteFields and WriteItemLines write, including
        /// editsequence and the two timestamps.
        /// </summary>
        public static string ResponseSpec = "<output name=id           \t\t                           desc='The id of the PriceLevel.'/><output name=name           \t\t                         desc='The name of the PriceLevel.'/><output name=priceleveltype                              desc='The type of the PriceLevel.  Either FixedPercentage or PerItem.'/><output name=isactive                                    desc='This property indicates whether the object is currently enabled for use by QuickBooks.'/><output name=pricelevelfixedpercentage                   desc='A fixed discount percentage for the price level.'/><output name=pricelevelperitemret_itemref_listId#        desc='A reference to the Id of the item. Either the Id or FullName property of the item is required on insertion.'/><output name=pricelevelperitemret_itemref_fullname#      desc='A reference to the name of the item. Either the Id or FullName property of the item is required on insertion.'/><output name=pricelevelperitemret_customprice#           desc='A fixed amount for the price.'/><output name=pricelevelperitemret_custompricepercent#    desc='A fixed discount percentage.'/><output name=pricelevelperitemret_currencyref_fullname   desc='A reference to the FullName of the currency.'/><output name=pricelevelperitemret_currencyref_listid     desc='A reference to the list id of the currency.'/><output name=editsequence                                desc='An identifier for this copy of the object, used for versioning.'/><output name=timecreated                                 desc='The time the PriceLevel was created.'/><output name=timemodified                                desc='The time the PriceLevel was modified.'/>";
    }
}

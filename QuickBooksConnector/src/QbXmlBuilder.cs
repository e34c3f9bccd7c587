/*
 * Builds QBXML request text, reads values out of response XML and configures request objects for a
 * connector, as one part of a partial class shared by the operation code. Static string fields
 * hold spec fragments describing inputs and outputs, and the address and custom-field helpers move
 * values between response XML and the RequestContext3 passed to nearly every method. The
 * ApplyConnectionSettings family pushes the same fixed options, the qbxmlversion and conn inputs,
 * a RecordToFile path and an SSL certificate onto each kind of request object. CloseConnection2
 * then ends a ResultBuffer session, using the static OpenConnections map to decide when it may
 * call session.d(). Custom fields on transaction lines flow from ParseCustomFieldList through
 * ApplyCustomFields into BuildDataExtRequest and SendQbXmlRequest, one request per field.
 * GetQbxmlMode decides whether each request is an add, a modify or a delete.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Globalization;
    using System.Security;

    internal partial class QbXmlBuilder
    {
        public static string NamespaceDeclaration = "<ns prefix=qb name=http://www.ops-schema.example/ns?QbOps/v1/>";
        /// <summary>
        /// Static, so one map is shared by every instance of this class and of its subclasses for
        /// the life of the process.
        /// </summary>
        protected internal static ValueMap ResultRegistry = new ValueMap();
        /// <summary>
        /// Static registry of connection names shared by all instances. CloseConnection2 removes
        /// the name it closes and calls session.d() only when OpenConnections.k() then returns 0,
        /// so an entry left by another operation holds that call back.
        /// </summary>
        protected internal static ValueMap OpenConnections = new ValueMap();
        public bool IsEnabled = false;
        /// <summary>
        /// The spec strings are runs of self-closing input or output elements with unquoted name
        /// values and single-quoted desc text. They are joined by plain concatenation with no
        /// separator, so each fragment has to close its own elements.
        /// </summary>
        public static string LogInputSpec = "<input name=logfile desc='Specifies a file where the request and response XML is logged.'/><input name=verbosity    desc='An integer describing the level of logging detail to use.'/>";
        public static string WriteToFileInputSpec = "<input name=writetofile desc='Specifies a file where the send raw XML aggregate saved.' />";
        /// <summary>
        /// Begins with a space, so in CommonInputSpec a space separates it from the closing of the
        /// connection element before it.
        /// </summary>
        public static string QbxmlVersionInputSpec = " <input name=qbxmlversion      desc='The version of QBXML used. It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 6.0.'  def='6.0' />";
        public static string UseLastSessionInputSpec = "<input name=uselastsession desc='Set to True to use last QuickBooks online session ticket. Once you get an \"Invalid ticket\" exception, please set this to False to update new session ticket, then you can set this back to True to use the new session. This only works for QuickBooks Online.' values='True,False' default='False' />";
        public static string JobInputSpec = "<input name=job_status              desc='The current status of the job.'/><input name=job_startdate           desc='The start date of the job.'/><input name=job_projectedenddate    desc='The expected end date for the job.'/><input name=job_enddate             desc='The actual end date for the job.'/><input name=job_description         desc='A description of the job.'/>";
        public static string ConnectionInputSpec = " <input name=conn              desc='Connection String consisting of various QuickBooks connection properties for connecting to a QuickBooks instance. If QuickBooks is not running locally, a URL must be specified (i.e. URL=\"http://myserver\"). If opening a QuickBooks file locally and QuickBooks is not already open, a company file must be specified. Example:  CompanyFile=\"C:\\mycompanyfile.qbw\". Other possible values to provide are ApplicationName, User, Password, DelayAfterClose. If using QuickBooks Online Edition: QBOEConnectionTicket, QBOESessionTicket, QBOELogin. ' source='qb_conn'/>";
        /// <summary>
        /// Names end in '#', the same suffix that FlattenAggregates appends to every key it writes.
        /// </summary>
        public static string CustomFieldOutputSpec = "<output name=customfield_name#        desc='The name of a custom field.'/><output name=customfield_value#       desc='The value of a custom field.'/>";
        public static string CreditCardInputSpec = "<input name=creditcard_address        desc='The address associated with the CreditCard.'/><input name=creditcard_expmonth       desc='The expiration month associated with the CreditCard.'/><input name=creditcard_expyear        desc='The expiration year associated with the CreditCard.'/><input name=creditcard_nameoncard     desc='The name as it appears on the customer CreditCard.'/><input name=creditcard_number         desc='The credit card number on file for this customer.'/><input name=creditcard_postalcode     desc='The postal code associated with the Address and Number on file for this customer.'/>";
        public static string ItemCustomFieldsOutputSpec = "<output name=itemcustomfields#       desc='The qb aggregate of a item custom field.'/>";
        public static string ExpenseCustomFieldOutputSpec = "<output name=expensecustomfield#       desc='The qb aggregate of an expense custom field.'/>";
        public static string CreditCardOutputSpec = "<output name=creditcard_address        desc='The address associated with the CreditCard.'/><output name=creditcard_expmonth       desc='The expiration month associated with the CreditCard.'/><output name=creditcard_expyear        desc='The expiration year associated with the CreditCard.'/><output name=creditcard_nameoncard     desc='The name as it appears on the customer CreditCard.'/><output name=creditcard_number         desc='The credit card number on file for this customer.'/><output name=creditcard_postalcode     desc='The postal code associated with the Address and Number on file for this customer.'/>";
        public static string CustomFieldInputSpec = "<input name=customfield_name#         desc='The name of a custom field, which has been defined by the user from within the QuickBooks UI.'/><input name=customfield_value#        desc='The value of a custom field.'/>";
        /// <summary>
        /// Holds two more entries than JobInputSpec, job_typeid and job_typename, which appear only
        /// on the output side.
        /// </summary>
        public static string JobOutputSpec = "<output name=job_status             desc='The current status of the job.'/><output name=job_startdate          desc='The start date of the job.'/><output name=job_projectedenddate   desc='The expected end date for the job.'/><output name=job_enddate            desc='The actual end date for the job.'/><output name=job_description        desc='A description of the job.'/><output name=job_typeid             desc='A job type reference Id.'/><output name=job_typename           desc='The name of the job type.'/>";
        /// <summary>
        /// Static field initializers run top to bottom, so the four fields joined here must stay
        /// declared above this line; a field moved below would still be null at this point and
        /// would concatenate as an empty string. The resulting order is connection, qbxmlversion,
        /// logging, then uselastsession.
        /// </summary>
        public static string CommonInputSpec = ConnectionInputSpec + QbxmlVersionInputSpec + LogInputSpec + UseLastSessionInputSpec;
        public static string LinkedTxnOutputSpec = "<output name=transactionid#                   desc='ID of a linked transaction.'/><output name=transactiontype#                 desc='Type of a linked transaction.'/><output name=transactionreferencenumber#            desc='Reference number of a linked transaction.'/><output name=transactionlinktype#             desc='Indicates the nature of a link between the transactions (based on amount value or quantity).'/><output name=transactionamount#               desc='Amount of a linked transaction.'/><output name=transactiondate#                 desc='Date of a linked transaction.'/>";

        /// <summary>
        /// Returns "&lt;elementName&gt;value&lt;/elementName&gt;", or "" when
        /// StringHelpers.mj(value) is true; ("Memo", "Paid") gives "&lt;Memo&gt;Paid&lt;/Memo&gt;".
        /// The value is copied in unescaped, so any escaping has to be done before the call.
        /// </summary>
        protected internal string WrapOptionalElement(string elementName, string value)
        {
            string result;
            if (!StringHelpers.mj(value))
            {
                string[] parts = new string[] { "<", elementName, ">", value, "</", elementName, ">" };
                result = string.Concat(parts);
            }
            else
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Unconditional variant that puts both pieces inside one element, content first: ("Memo",
        /// "a", "b") gives "&lt;Memo&gt;ab&lt;/Memo&gt;", and a null piece concatenates as empty
        /// text.
        /// </summary>
        protected internal string WrapElementWithContent(string elementName, string content, string extraContent)
        {
            string[] parts = new string[] { "<", elementName, ">", content, extraContent, "</", elementName, ">" };
            return string.Concat(parts);
        }

        /// <summary>
        /// Uses -1.0 as the marker for a missing value: null or "" return -1.0 without parsing.
        /// Otherwise double.TryParse runs with the current culture and its success flag is ignored,
        /// so "12.5" yields 12.5 and "abc" yields 0.0. Callers such as ApplyLineItem and
        /// CheckMinimumQbxmlVersion test for &gt;= 0.0 to tell present from absent.
        /// </summary>
        protected internal double ParseAmountOrMinusOne(string text)
        {
            if ((text != null) && !text.Equals(""))
            {
                double value = 0.0;
                double.TryParse(text, out value);
                return value;
            }
            return -1.0;
        }

        /// <summary>
        /// Formats with the current culture, so the decimal separator may differ from '.'; 37.5
        /// gives "37.50", and the -1.0 marker from ParseAmountOrMinusOne would give "-1.00".
        /// </summary>
        protected internal string FormatAmount(double amount)
        {
            string text = "";
            text = string.Format("{0:0.00}", amount);
            return text;
        }

        /// <summary>
        /// Decides from the message text alone: true only when error.Message ends with the exact
        /// sentence below. string.EndsWith without a comparison argument is case-sensitive and
        /// culture-aware, so any other wording or casing yields false.
        /// </summary>
        protected internal bool IsNotFoundError(Exception error)
        {
            bool notFound = false;
            string message = error.Message;
            if (message.EndsWith("that could not be found in QuickBooks."))
            {
                notFound = true;
            }
            return notFound;
        }

        /// <summary>
        /// Extracts each address part from addressXml by plain string search, taking only the first
        /// occurrence of each tag, and passes eleven values under prefix to context.Hf, one of them
        /// a combined address. A part whose opening or closing tag is missing stays empty and adds
        /// nothing to the combined text.
        /// </summary>
        protected internal void SetAddressFields(RequestContext3 context, string prefix, string addressXml)
        {
            try
            {
                string fullAddress = "";
                string line1 = "";
                // 7 is the length of "<Addr1>", so start + 7 is the first index after the tag. The
                // closing tag is searched from start, so a closing tag that appears before the
                // opening one is not used.
                int start = addressXml.IndexOf("<Addr1>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</Addr1>", start);
                    if (end != -1)
                    {
                        line1 = StringHelpers.nn(StringHelper.O(addressXml, start + 7, end));
                        fullAddress = line1;
                    }
                }
                string line2 = "";
                start = addressXml.IndexOf("<Addr2>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</Addr2>", start);
                    if (end != -1)
                    {
                        line2 = StringHelpers.nn(StringHelper.O(addressXml, start + 7, end));
                        // Addr2 is joined with ", " only when something precedes it; without Addr1
                        // the combined text starts with Addr2 itself.
                        fullAddress = fullAddress + (!fullAddress.Equals("") ? ", " : "") + line2;
                    }
                }
                string line3 = "";
                start = addressXml.IndexOf("<Addr3>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</Addr3>", start);
                    if (end != -1)
                    {
                        line3 = StringHelpers.nn(StringHelper.O(addressXml, start + 7, end));
                        // Addr3 through Addr5 always add a line break, even when nothing precedes
                        // them, so an address holding only Addr3 "Unit 9" combines to "\r\nUnit
                        // 9".
                        fullAddress = fullAddress + "\r\n" + line3;
                    }
                }
                string line4 = "";
                start = addressXml.IndexOf("<Addr4>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</Addr4>", start);
                    if (end != -1)
                    {
                        line4 = StringHelpers.nn(StringHelper.O(addressXml, start + 7, end));
                        fullAddress = fullAddress + "\r\n" + line4;
                    }
                }
                string line5 = "";
                start = addressXml.IndexOf("<Addr5>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</Addr5>", start);
                    if (end != -1)
                    {
                        line5 = StringHelpers.nn(StringHelper.O(addressXml, start + 7, end));
                        fullAddress = fullAddress + "\r\n" + line5;
                    }
                }
                string city = "";
                start = addressXml.IndexOf("<City>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</City>", start);
                    if (end != -1)
                    {
                        // 6 is the length of "<City>"; the city always starts a new line of the
                        // combined text.
                        city = StringHelpers.nn(StringHelper.O(addressXml, start + 6, end));
                        fullAddress = fullAddress + "\r\n" + city;
                    }
                }
                string state = "";
                start = addressXml.IndexOf("<State>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</State>", start);
                    if (end != -1)
                    {
                        state = StringHelpers.nn(StringHelper.O(addressXml, start + 7, end));
                        // State follows the city with ", ", or starts a new line when no city was
                        // found. With Addr1 "1 Main St", Addr2 "Suite 4", City "Springfield",
                        // State "IL" and PostalCode "62701" the combined value is "1 Main St,
                        // Suite 4\r\nSpringfield, IL 62701".
                        fullAddress = fullAddress + (city.Equals("") ? "\r\n" : ", ") + state;
                    }
                }
                string postalCode = "";
                start = addressXml.IndexOf("<PostalCode>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</PostalCode>", start);
                    if (end != -1)
                    {
                        // 12 is the length of "<PostalCode>". The postal code, country and note
                        // are each joined with a single space, so they stay on the line of
                        // whatever came before them.
                        postalCode = StringHelpers.nn(StringHelper.O(addressXml, start + 12, end));
                        fullAddress = fullAddress + " " + postalCode;
                    }
                }
                string country = "";
                start = addressXml.IndexOf("<Country>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</Country>", start);
                    if (end != -1)
                    {
                        // 9 is the length of "<Country>"; as with the other parts, only the first
                        // Country element in addressXml is read.
                        country = StringHelpers.nn(StringHelper.O(addressXml, start + 9, end));
                        fullAddress = fullAddress + " " + country;
                    }
                }
                string note = "";
                start = addressXml.IndexOf("<Note>");
                if (start != -1)
                {
                    int end = addressXml.IndexOf("</Note>", start);
                    if (end != -1)
                    {
                        note = StringHelpers.nn(StringHelper.O(addressXml, start + 6, end));
                        fullAddress = fullAddress + " " + note;
                    }
                }
                // context.Hf is called for all eleven names on every call, empty values included;
                // each name is prefix plus a fixed suffix, so prefix "bill_" gives "bill_address",
                // "bill_line1" and so on up to "bill_note".
                context.Hf(prefix + "address", fullAddress);
                context.Hf(prefix + "line1", line1);
                context.Hf(prefix + "line2", line2);
                context.Hf(prefix + "line3", line3);
                context.Hf(prefix + "line4", line4);
                context.Hf(prefix + "line5", line5);
                context.Hf(prefix + "city", city);
                context.Hf(prefix + "state", state);
                context.Hf(prefix + "postalcode", postalCode);
                context.Hf(prefix + "country", country);
                context.Hf(prefix + "note", note);
            }
            catch (Exception exception)
            {
                // Any failure, a null addressXml among them, reaches the caller wrapped in
                // AdapterException.
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// Collects an address through AddressBuilder from an existing address string and the
        /// prefix-named inputs, and returns builder.x(), or "" when neither the useDefaultAddress
        /// flag nor any prefix input applies.
        /// </summary>
        protected internal string BuildAddressString(RequestContext3 context, string prefix, string address)
        {
            // The flag is read through StringHelpers.V, with true passed as its second argument.
            bool useDefaultAddress = StringHelpers.V(context.jq("useDefaultAddress"), true);
            bool hasAddressFields = false;
            // hasAddressFields is true when context.Xp().XR returns a non-empty array for the
            // pattern prefix + "*", for example "bill_*".
            if (context.Xp().XR(prefix + "*").Length > 0)
            {
                hasAddressFields = true;
            }
            try
            {
                AddressBuilder builder = new AddressBuilder();
                // The passed address reaches builder.J only when StringHelpers.mj(address) is
                // false and either useDefaultAddress is set or no prefix input was found. With
                // prefix inputs present and useDefaultAddress false, the address is not passed to
                // J and only the separate parts reach the builder.
                if (!StringHelpers.mj(address) && (useDefaultAddress || !hasAddressFields))
                {
                    builder.J(address);
                }
                // Each part is forwarded only when context.jq returns non-null for it, so an empty
                // string still reaches the builder while a missing key does not.
                if (context.jq(prefix + "line1") != null)
                {
                    builder.b(context.jq(prefix + "line1"));
                }
                if (context.jq(prefix + "line2") != null)
                {
                    builder.S(context.jq(prefix + "line2"));
                }
                if (context.jq(prefix + "line3") != null)
                {
                    builder.u(context.jq(prefix + "line3"));
                }
                if (context.jq(prefix + "line4") != null)
                {
                    builder.E(context.jq(prefix + "line4"));
                }
                if (context.jq(prefix + "line5") != null)
                {
                    builder.O(context.jq(prefix + "line5"));
                }
                if (context.jq(prefix + "city") != null)
                {
                    builder.r(context.jq(prefix + "city"));
                }
                if (context.jq(prefix + "state") != null)
                {
                    builder.y(context.jq(prefix + "state"));
                }
                if (context.jq(prefix + "postalcode") != null)
                {
                    builder.W(context.jq(prefix + "postalcode"));
                }
                if (context.jq(prefix + "country") != null)
                {
                    builder.F(context.jq(prefix + "country"));
                }
                if (context.jq(prefix + "note") != null)
                {
                    builder.m(context.jq(prefix + "note"));
                }
                // With useDefaultAddress false and no prefix inputs the method returns "" even
                // though builder.J received the address above; for example, address "12 Oak Rd",
                // no prefix inputs and the flag false give "".
                if (useDefaultAddress || hasAddressFields)
                {
                    return builder.x();
                }
                return "";
            }
            catch (Exception exception)
            {
                // Failures from the builder or from context lookups inside the try reach the
                // caller wrapped in AdapterException.
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// Passes an empty addressKind, so the descriptions read "The full address of the ..."
        /// without a qualifier.
        /// </summary>
        protected internal static string AddressOutputXml(string prefix, string ownerName)
        {
            return BuildAddressOutputXml(prefix, ownerName, "");
        }

        /// <summary>
        /// Produces eleven output elements named prefix plus address, line1 to line5, city, state,
        /// postalcode, country and note. addressKind sits directly before the word "address", so it
        /// needs its own trailing space: prefix "ship_", owner "customer" and kind "shipping " give
        /// desc 'The full shipping address of the customer.' in the first element.
        /// </summary>
        protected internal static string BuildAddressOutputXml(string prefix, string ownerName, string addressKind)
        {
            string[] parts = new string[] { "<output name=", prefix, "address       desc='The full ", addressKind, "address of the ", ownerName, ".'/><output name=", prefix, "line1         desc='First line of the ", addressKind, "address for the ", ownerName, ".'/><output name=", prefix, "line2         desc='Second line of the ", addressKind, "address for the ", ownerName, ".'/><output name=", prefix, "line3         desc='Third line of the ", addressKind, "address for the ", ownerName, ".'/><output name=", prefix, "line4         desc='Fourth line of the ", addressKind, "address for the ", ownerName, ".'/><output name=", prefix, "line5         desc='Fifth line of the ", addressKind, "address for the ", ownerName, ".'/><output name=", prefix, "city          desc='City name for the ", addressKind, "address of the ", ownerName, ".'/><output name=", prefix, "state         desc='State name for the ", addressKind, "address of the ", ownerName, ".'/><output name=", prefix, "postalcode    desc='Postal code for the ", addressKind, "address of the ", ownerName, ".'/><output name=", prefix, "country       desc='Country for the ", addressKind, "address of the ", ownerName, ".'/><output name=", prefix, "note          desc='Note for the ", addressKind, "address of the ", ownerName, ".'/>" };
            return string.Concat(parts);
        }

        /// <summary>
        /// Passes an empty addressKind to BuildAddressInputXml, so no qualifier word appears before
        /// "address" in the descriptions.
        /// </summary>
        protected internal static string AddressInputXml(string prefix, string ownerName)
        {
            return BuildAddressInputXml(prefix, ownerName, "");
        }

        /// <summary>
        /// Input counterpart of BuildAddressOutputXml: ten elements with the same names and wording
        /// rules, but without the combined prefix + "address" entry, which exists only on the
        /// output side.
        /// </summary>
        protected internal static string BuildAddressInputXml(string prefix, string ownerName, string addressKind)
        {
            string[] parts = new string[] { "<input name=", prefix, "line1         desc='First line of the ", addressKind, "address for the ", ownerName, ".'/><input name=", prefix, "line2         desc='Second line of the ", addressKind, "address for the ", ownerName, ".'/><input name=", prefix, "line3         desc='Third line of the ", addressKind, "address for the ", ownerName, ".'/><input name=", prefix, "line4         desc='Fourth line of the ", addressKind, "address for the ", ownerName, ".'/><input name=", prefix, "line5         desc='Fifth line of the ", addressKind, "address for the ", ownerName, ".'/><input name=", prefix, "city          desc='City name for the ", addressKind, "address of the ", ownerName, ".'/><input name=", prefix, "state         desc='State name for the ", addressKind, "address of the ", ownerName, ".'/><input name=", prefix, "postalcode    desc='Postal code for the ", addressKind, "address of the ", ownerName, ".'/><input name=", prefix, "country       desc='Country for the ", addressKind, "address of the ", ownerName, ".'/><input name=", prefix, "note          desc='Note for the ", addressKind, "address of the ", ownerName, ".'/>" };
            return string.Concat(parts);
        }

        /// <summary>
        /// Searches the whole response, because afterLastLine is false, and takes the format mode
        /// from the customFieldMode input.
        /// </summary>
        protected internal string GetCustomFieldsXml(RequestContext3 context, string responseXml)
        {
            return this.BuildCustomFieldsXml(context, responseXml, false, context.jq("customFieldMode"));
        }

        /// <summary>
        /// Cuts the span of DataExtRet blocks out of responseXml and hands it to
        /// FormatCustomFields; returns "" when either the opening or the closing tag is missing.
        /// </summary>
        protected internal string BuildCustomFieldsXml(RequestContext3 context, string responseXml, bool afterLastLine, string mode)
        {
            int searchFrom = 0;
            // With afterLastLine set, the search starts at the last "LineRet>", so DataExtRet
            // blocks that belong to line entries are passed over; if no line exists the whole text
            // is searched.
            if (afterLastLine && (responseXml.IndexOf("LineRet>") > -1))
            {
                searchFrom = responseXml.LastIndexOf("LineRet>");
            }
            int start = responseXml.IndexOf("<DataExtRet>", searchFrom);
            // The span runs from the first opening tag after searchFrom to the last closing tag in
            // the text, and 13 is the length of "</DataExtRet>", so end + 13 keeps that closing
            // tag inside the span.
            int end = responseXml.LastIndexOf("</DataExtRet>");
            if ((start != -1) && (end != -1))
            {
                return this.FormatCustomFields(StringHelper.O(responseXml, start, end + 13), mode);
            }
            return "";
        }

        /// <summary>
        /// Formats every DataExtRet block in dataExtXml either as a JSON-style object or as a run
        /// of CustomField elements, chosen by testing mode against "JSON" with StringHelper.m; a
        /// null mode is treated as "".
        /// </summary>
        protected internal string FormatCustomFields(string dataExtXml, string mode)
        {
            if (mode == null)
            {
                mode = "";
            }
            XmlBuilder builder = new XmlBuilder();
            // Wrapping the blocks in <Item> gives them a single root, so the navigator can load
            // them as one document and address each block as /Item/DataExtRet[i].
            dataExtXml = "<Item>" + dataExtXml + "</Item>";
            XmlPathNavigator navigator = new XmlPathNavigator();
            navigator.Qy(dataExtXml);
            navigator.QL("/Item");
            if (navigator.P() > 0)
            {
                int count = navigator.P();
                // i is 1-based to match the position predicates in the paths. The loop bound is
                // the value navigator.P() returns after /Item is selected, and it is read once,
                // before the QL calls inside the loop change the selection.
                for (int i = 1; i <= count; i++)
                {
                    string name;
                    string value;
                    navigator.QL("/Item/DataExtRet[" + i + "]/DataExtName");
                    name = navigator.m();
                    navigator.QL("/Item/DataExtRet[" + i + "]/DataExtValue");
                    value = navigator.m();
                    // JSON mode joins pairs with ", " and puts braces around them after the loop;
                    // two fields give "{" + nr(name1) + ":" + nr(value1) + ", " + nr(name2) + ":"
                    // + nr(value2) + "}", each piece passed through StringHelpers.nr.
                    if (StringHelper.m(mode, "JSON"))
                    {
                        if (i > 1)
                        {
                            builder.XI(", ");
                        }
                        builder.XI(string.Format("{0}:{1}", StringHelpers.nr(name), StringHelpers.nr(value)));
                        continue;
                    }
                    // XML mode writes the name exactly as read and passes only the value through
                    // StringHelpers.nm.
                    builder.XI(string.Concat(new string[] { "<CustomField><Name>", name, "</Name><Value>", StringHelpers.nm(value), "</Value></CustomField>" }));
                }
            }
            if (StringHelper.m(mode, "JSON"))
            {
                return ("{" + builder.ToString() + "}");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Reads the DataExtRet blocks that follow the last line entry and passes each name and
        /// value pair to context.q under customfield_name and customfield_value with a shared
        /// 0-based index.
        /// </summary>
        protected internal void SetCustomFieldValues(RequestContext3 context, string responseXml)
        {
            int fieldIndex = 0;
            int lineIndex = responseXml.LastIndexOf("LineRet>");
            int groupIndex = responseXml.LastIndexOf("LineGroupRet>");
            int searchFrom = 0;
            if ((groupIndex > -1) || (lineIndex > -1))
            {
                // The scan starts at whichever of the last "LineRet>" or "LineGroupRet>" lies
                // later, so blocks inside line entries are skipped; with positions 200 and 350 it
                // starts at 350, and with neither found it starts at 0.
                searchFrom = (groupIndex > lineIndex) ? groupIndex : lineIndex;
            }
            int start = responseXml.IndexOf("<DataExtRet>", searchFrom);
            // start and end move independently: start to the next "<DataExtRet>" past start + 12,
            // the length of that tag, and end to the next "</DataExtRet>" past end + 13. The loop
            // stops as soon as either search comes back -1.
            for (int end = responseXml.IndexOf("</DataExtRet>", searchFrom); (start != -1) && (end != -1); end = responseXml.IndexOf("</DataExtRet>", end + 13))
            {
                string block = StringHelper.O(responseXml, start, end + 13);
                int nameStart = block.IndexOf("<DataExtName>");
                int nameEnd = -1;
                if (nameStart != -1)
                {
                    nameEnd = block.IndexOf("</DataExtName>", nameStart);
                }
                int valueStart = block.IndexOf("<DataExtValue>");
                int valueEnd = -1;
                if (valueStart != -1)
                {
                    valueEnd = block.IndexOf("</DataExtValue>", valueStart);
                }
                // Blocks lacking a closing name or value tag are skipped without using up an
                // index, so the indexes passed on stay 0, 1, 2 with no gap even when a middle
                // block is incomplete.
                if ((nameEnd != -1) && (valueEnd != -1))
                {
                    // 13 and 14 are the lengths of "<DataExtName>" and "<DataExtValue>", so both
                    // extracted pieces start just past their opening tags.
                    string name = StringHelpers.nn(StringHelper.O(block, nameStart + 13, nameEnd));
                    string value = StringHelpers.nn(StringHelper.O(block, valueStart + 14, valueEnd));
                    context.q("customfield_name", name, fieldIndex);
                    context.q("customfield_value", value, fieldIndex);
                    fieldIndex++;
                }
                start = responseXml.IndexOf("<DataExtRet>", start + 12);
            }
        }

        /// <summary>
        /// Turns xml holding repeated elementName entries, each with Name and Value children, into
        /// a list of two-element arrays of name then value, in document order.
        /// </summary>
        protected internal FieldFilter<string[]> ParseCustomFieldList(string xml, string inputName, string elementName)
        {
            FieldFilter<string[]> fields = new FieldFilter<string[]>();
            // Input for which StringHelpers.mj is true yields an empty list, not an error.
            if (!StringHelpers.mj(xml))
            {
                XmlPathNavigator navigator = new XmlPathNavigator();
                navigator.Qy("<Item>" + xml + "</Item>");
                navigator.QL("/");
                // Loading and selecting the root happen outside the try, so a failure here
                // propagates as is instead of becoming the invalid-format error below.
                int count = navigator.P();
                try
                {
                    // Paths use 1-based positions up to the count read above. Entries whose Name
                    // comes back with StringHelpers.mj true are skipped, so an entry holding only
                    // a Value is dropped.
                    for (int index = 1; index < (count + 1); index++)
                    {
                        string[] pair = new string[2];
                        navigator.QL(string.Concat(new object[] { "/Item/", elementName, "[", index, "]/Name" }));
                        pair[0] = navigator.m();
                        if (StringHelpers.mj(pair[0]))
                        {
                            continue;
                        }
                        pair[0] = StringHelpers.nn(pair[0]);
                        navigator.QL(string.Concat(new object[] { "/Item/", elementName, "[", index, "]/Value" }));
                        pair[1] = navigator.m();
                        // The value is kept exactly as read when StringHelpers.mj is true for it;
                        // in mode 1 ApplyCustomFields turns such entries into delete requests.
                        if (!StringHelpers.mj(pair[1]))
                        {
                            pair[1] = StringHelpers.nn(pair[1]);
                        }
                        fields.Add(pair);
                    }
                }
                catch (Exception)
                {
                    // Any exception inside the loop, whatever its cause, becomes error "500"
                    // naming the input, for example "The ItemCustomFields input has an invalid
                    // format."
                    object[] args = new object[] { inputName };
                    throw ErrorFactory.CreateError("500", "The {0} input has an invalid format.", args);
                }
            }
            return fields;
        }

        /// <summary>
        /// Walks the ItemCustomFields rows while i stays below both context.jU("ItemCustomFields")
        /// and request.eS(), so surplus rows on either side are ignored. Row i is parsed with
        /// ParseCustomFieldList and applied to the line at the same position, whose id comes from
        /// request.Hy(i), or from row i of itemlineid when GetQbxmlMode() returns 1.
        /// </summary>
        protected internal void AddItemCustomFields(RequestContext3 context, InvoiceData request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.eS()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.Hy(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                // Passes "Invoice" as the DataExt type with isTransaction true; request.eh(),
                // request.ex() and request.eB() fill the version, connection and object id
                // parameters of ApplyCustomFields.
                this.ApplyCustomFields(context, request.eh(), request.ex(), "Invoice", true, fields, request.eB(), lineId);
            }
        }

        /// <summary>
        /// Same row loop as AddItemCustomFields for credit card charge lines, bounded by
        /// request.k(), with line ids from request.QB(i) and DataExt type "CreditCardCharge"; Nm,
        /// Nx and Ni supply version, connection and object id.
        /// </summary>
        protected internal void AddCreditCardChargeCustomFields(RequestContext3 context, CreditCardChargeDeleteRequest request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.k()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.QB(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.Nm(), request.Nx(), "CreditCardCharge", true, fields, request.Ni(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for credit card credit lines, bounded by request.pa(), with line ids from
        /// request.Kw(i) and type "CreditCardCredit"; wL, pz and wH fill version, connection and
        /// object id in that order.
        /// </summary>
        protected internal void AddCreditCardCreditCustomFields(RequestContext3 context, CreditCardCreditDeleteRequest request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.pa()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.Kw(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.wL(), request.pz(), "CreditCardCredit", true, fields, request.wH(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for bill lines, bounded by request.Hd(), with line ids from request.KG(i)
        /// and type "Bill"; MI, HT and MH fill version, connection and object id.
        /// </summary>
        protected internal void AddBillCustomFields(RequestContext3 context, BillDeleteRequest request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.Hd()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.KG(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.MI(), request.HT(), "Bill", true, fields, request.MH(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for check lines, bounded by request.y(), with line ids from request.OY(i)
        /// and type "Check"; HE, Hb and HO fill version, connection and object id.
        /// </summary>
        protected internal void AddCheckCustomFields(RequestContext3 context, CheckDeleteRequest request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.y()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.OY(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.HE(), request.Hb(), "Check", true, fields, request.HO(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for credit memo lines, bounded by request.Ng(), with line ids from
        /// request.k(i) and type "CreditMemo"; Nd, Nk and Nh fill version, connection and object
        /// id.
        /// </summary>
        protected internal void AddCreditMemoCustomFields(RequestContext3 context, LineItemQuery request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.Ng()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.k(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.Nd(), request.Nk(), "CreditMemo", true, fields, request.Nh(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for estimate lines, bounded by request.b(), with line ids from
        /// request.m(i) and type "Estimate"; xe, n and xG fill version, connection and object id.
        /// </summary>
        protected internal void AddEstimateCustomFields(RequestContext3 context, EstimateDeleteRequest request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.b()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.m(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.xe(), request.n(), "Estimate", true, fields, request.xG(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for item receipt lines, bounded by request.E(), with line ids from
        /// request.KO(i) and type "ItemReceipt"; ww, O and wj fill version, connection and object
        /// id.
        /// </summary>
        protected internal void AddItemReceiptCustomFields(RequestContext3 context, RequestBuffer request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.E()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.KO(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.ww(), request.O(), "ItemReceipt", true, fields, request.wj(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for purchase order lines, bounded by request.y(), with line ids from
        /// request.b(i) and type "PurchaseOrder"; KP, Z and KO fill version, connection and object
        /// id.
        /// </summary>
        protected internal void AddPurchaseOrderCustomFields(RequestContext3 context, ResponseXmlWriter request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.y()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.b(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.KP(), request.Z(), "PurchaseOrder", true, fields, request.KO(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for sales order lines, bounded by GetEntryCount(), with line ids from
        /// GetEntryName(i) and type "SalesOrder". GetTrailer and GetBanner fill the version and
        /// connection parameters; they pair with SetTrailer and SetBanner, which
        /// ApplyConnectionSettingsToExtendedConfiguration gives the qbxmlversion and conn inputs.
        /// </summary>
        protected internal void AddSalesOrderCustomFields(RequestContext3 context, ExtendedConfigurationWrapper request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.GetEntryCount()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.GetEntryName(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.GetTrailer(), request.GetBanner(), "SalesOrder", true, fields, request.GetPrefix(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for sales receipt lines, bounded by request.nC(), with line ids from
        /// request.mn(i) and type "SalesReceipt"; nU, ny and np fill version, connection and object
        /// id.
        /// </summary>
        protected internal void AddSalesReceiptCustomFields(RequestContext3 context, IRequestWriter request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.nC()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.mn(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.nU(), request.ny(), "SalesReceipt", true, fields, request.np(), lineId);
            }
        }

        /// <summary>
        /// Same row loop for vendor credit lines, bounded by request.V(), with line ids from
        /// request.OI(i) and type "VendorCredit"; Je, JJ and Jr fill version, connection and object
        /// id.
        /// </summary>
        protected internal void AddVendorCreditCustomFields(RequestContext3 context, VendorCreditData request)
        {
            int count = context.jU("ItemCustomFields");
            for (int i = 0; (i < count) && (i < request.V()); i++)
            {
                FieldFilter<string[]> fields = this.ParseCustomFieldList(context.Hv("ItemCustomFields", i), "ItemCustomFields", "CustomField");
                string lineId = request.OI(i);
                if (this.GetQbxmlMode() == 1)
                {
                    lineId = context.Hv("itemlineid", i);
                }
                this.ApplyCustomFields(context, request.Je(), request.JJ(), "VendorCredit", true, fields, request.Jr(), lineId);
            }
        }

        /// <summary>
        /// Sends one request per field in list order. Mode 0 always adds; mode 1 deletes fields
        /// whose value StringHelpers.mj flags and modifies the rest; any other mode, including the
        /// base class's -1, sends nothing. Each request is logged before it is sent, and nothing is
        /// rolled back, so a failure partway leaves the earlier fields applied.
        /// </summary>
        private void ApplyCustomFields(RequestContext3 context, string qbxmlVersion, string connection, string dataExtType, bool isTransaction, FieldFilter<string[]> fields, string objectId, string lineId)
        {
            for (int i = 0; i < fields.c(); i++)
            {
                string[] field = fields.b(i);
                if (this.GetQbxmlMode() == 0)
                {
                    string addRequest = BuildDataExtRequest("Add", isTransaction, dataExtType, objectId, lineId, field[0], field[1]);
                    this.LogMessage(context, "Adding custom field:\r\n" + addRequest + "\r\n");
                    this.SendQbXmlRequest(addRequest, qbxmlVersion, connection);
                    continue;
                }
                if (this.GetQbxmlMode() != 1)
                {
                    continue;
                }
                if (StringHelpers.mj(field[1]))
                {
                    string deleteRequest = BuildDataExtRequest("Del", isTransaction, dataExtType, objectId, lineId, field[0], field[1]);
                    this.LogMessage(context, "Deleting custom field:\r\n" + deleteRequest + "\r\n");
                    this.SendQbXmlRequest(deleteRequest, qbxmlVersion, connection);
                }
                else
                {
                    string modifyRequest = BuildDataExtRequest("Mod", isTransaction, dataExtType, objectId, lineId, field[0], field[1]);
                    this.LogMessage(context, "Updating custom field:\r\n" + modifyRequest + "\r\n");
                    this.SendQbXmlRequest(modifyRequest, qbxmlVersion, connection);
                }
            }
        }

        /// <summary>
        /// Builds one complete DataExt request document for operation Add, Mod or Del, aimed either
        /// at a transaction, optionally at one of its lines, or at a list object. The name, object
        /// id, line id and value pass through SecurityElement.Escape, so characters such as '&amp;'
        /// and '&lt;' become entities.
        /// </summary>
        protected internal static string BuildDataExtRequest(string operation, bool isTransaction, string dataExtType, string objectId, string lineId, string name, string value)
        {
            // onError="stopOnError" and OwnerID 0 are fixed. operation fills both the request
            // wrapper and the inner element, so "Add" gives <DataExtAddRq><DataExtAdd>.
            string request = string.Format("<QBXML><QBXMLMsgsRq onError=\"stopOnError\"><DataExt{0}Rq><DataExt{1}><OwnerID>0</OwnerID><DataExtName>{2}</DataExtName>", operation, operation, SecurityElement.Escape(name));
            if (isTransaction)
            {
                // A TxnLineID element is emitted only when StringHelpers.mj(lineId) is false.
                object[] args = new object[] { dataExtType, SecurityElement.Escape(objectId), StringHelpers.mj(lineId) ? "" : ("<TxnLineID>" + SecurityElement.Escape(lineId) + "</TxnLineID>"), operation };
                request = request + string.Format("<TxnDataExtType>{0}</TxnDataExtType><TxnID>{1}</TxnID>{2}", args);
            }
            else
            {
                // Non-transaction targets are addressed through ListDataExtType and a ListObjRef
                // holding the escaped ListID, and no line id is used.
                request = request + string.Format("<ListDataExtType>{0}</ListDataExtType><ListObjRef><ListID>{1}</ListID></ListObjRef>", dataExtType, SecurityElement.Escape(objectId));
            }
            // Del requests carry no DataExtValue element; Add and Mod always do, even when the
            // escaped value is empty.
            if (!operation.Equals("Del"))
            {
                request = request + "<DataExtValue>" + SecurityElement.Escape(value) + "</DataExtValue>";
            }
            // ("Mod", true, "Invoice", "123-456", a line id flagged by StringHelpers.mj, "Color",
            // "Red") gives <QBXML><QBXMLMsgsRq
            // onError="stopOnError"><DataExtModRq><DataExtMod><OwnerID>0</OwnerID><DataExtName>Color</DataExtName><TxnDataExtType>Invoice</TxnDataExtType><TxnID>123-456</TxnID><DataExtValue>Red</DataExtValue></DataExtMod></DataExtModRq></QBXMLMsgsRq></QBXML>.
            return (request + string.Format("</DataExt{0}></DataExt{0}Rq></QBXMLMsgsRq></QBXML>", operation));
        }

        /// <summary>
        /// Each call uses a new QbXmlDocument: connection goes to document.n first, then the
        /// complete text to document.l. The text is an XML declaration, a qbxml processing
        /// instruction carrying qbxmlVersion and then request, joined by "\r\n"; version "13.0"
        /// gives &lt;?qbxml version="13.0"?&gt; on the second line.
        /// </summary>
        protected internal void SendQbXmlRequest(string request, string qbxmlVersion, string connection)
        {
            QbXmlDocument document = new QbXmlDocument();
            document.n(connection);
            document.l(string.Format("<?xml version=\"1.0\" ?>\r\n<?qbxml version=\"{0}\"?>\r\n{1}", qbxmlVersion, request));
        }

        /// <summary>
        /// Passes the SSLServerCert input to target.Jh as "SSLAcceptServerCert=" plus the value,
        /// only when StringHelpers.mj is false for it. The value is not quoted, unlike the
        /// RecordToFile option. Every ApplySslCertTo method here repeats this for a different
        /// target type and wraps any failure in AdapterException.
        /// </summary>
        protected internal void ApplySslCertToSession(RequestContext3 context, ResultBuffer target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.Jh("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// QbXmlDocument version: the option goes to target.V, the member that
        /// ApplyConnectionSettingsToDocument also uses for its fixed options.
        /// </summary>
        protected internal void ApplySslCertToDocument(RequestContext3 context, QbXmlDocument target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.V("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// CompanyInfoRequest version: the option goes to target.l, the member that
        /// ApplyConnectionSettingsToCompanyInfo uses for its other options.
        /// </summary>
        protected internal void ApplySslCertToCompanyInfo(RequestContext3 context, CompanyInfoRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.l("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// AccountDeleteRequest version: the option goes to target.ps, alongside the fixed options
        /// from ApplyConnectionSettingsToAccountDelete.
        /// </summary>
        protected internal void ApplySslCertToAccountDelete(RequestContext3 context, AccountDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.ps("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// InventoryAdjustmentDeleteRequest version: the option goes to target.jb, the member used
        /// for every option string on this type.
        /// </summary>
        protected internal void ApplySslCertToInventoryAdjustmentDelete(RequestContext3 context, InventoryAdjustmentDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.jb("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// BillDeleteRequest version: the option goes to target.Pi, the member that receives the
        /// other option strings for bills.
        /// </summary>
        protected internal void ApplySslCertToBillDelete(RequestContext3 context, BillDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.Pi("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// BillPaymentBuilder version: the option goes to target.wx, as in
        /// ApplyConnectionSettingsToBillPayment.
        /// </summary>
        protected internal void ApplySslCertToBillPayment(RequestContext3 context, BillPaymentBuilder target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.wx("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// CheckDeleteRequest version: the option goes to target.KL, the member shared with
        /// ApplyRecordToFileToCheckDelete.
        /// </summary>
        protected internal void ApplySslCertToCheckDelete(RequestContext3 context, CheckDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.KL("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// CreditCardChargeDeleteRequest version: the option goes to target.Hr, matching
        /// ApplyConnectionSettingsToCreditCardChargeDelete.
        /// </summary>
        protected internal void ApplySslCertToCreditCardChargeDelete(RequestContext3 context, CreditCardChargeDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.Hr("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// CreditCardCreditDeleteRequest version: the option goes to target.wU, the member the
        /// other credit card credit option strings use.
        /// </summary>
        protected internal void ApplySslCertToCreditCardCreditDelete(RequestContext3 context, CreditCardCreditDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.wU("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// AddMessageBuilder version: the option goes to target.QC, the member
        /// ApplyConnectionSettingsToAddMessage also uses.
        /// </summary>
        protected internal void ApplySslCertToAddMessage(RequestContext3 context, AddMessageBuilder target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.QC("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// LineItemQuery version: the option goes to target.SO, the member shared with the
        /// RecordToFile and connection helpers for this type.
        /// </summary>
        protected internal void ApplySslCertToLineItemQuery(RequestContext3 context, LineItemQuery target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.SO("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// DepositMessageBuilder version: the option goes to target.rU, the member the fixed
        /// deposit options use.
        /// </summary>
        protected internal void ApplySslCertToDepositMessage(RequestContext3 context, DepositMessageBuilder target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.rU("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// EmployeeRecord version: the option goes to target.Kz, as in
        /// ApplyConnectionSettingsToEmployee.
        /// </summary>
        protected internal void ApplySslCertToEmployee(RequestContext3 context, EmployeeRecord target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.Kz("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// EstimateDeleteRequest version: the option goes to target.iQ, the member the other
        /// estimate option strings use.
        /// </summary>
        protected internal void ApplySslCertToEstimateDelete(RequestContext3 context, EstimateDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.iQ("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// InvoiceData version: the option goes to target.KS, matching
        /// ApplyConnectionSettingsToInvoice.
        /// </summary>
        protected internal void ApplySslCertToInvoice(RequestContext3 context, InvoiceData target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.KS("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// ItemDeleteRequest version: the option goes to target.ci, the member shared with
        /// ApplyRecordToFileToItemDelete.
        /// </summary>
        protected internal void ApplySslCertToItemDelete(RequestContext3 context, ItemDeleteRequest target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.ci("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// RequestBuffer version: the option goes to target.PL, the member that takes every option
        /// string for this type.
        /// </summary>
        protected internal void ApplySslCertToRequestBuffer(RequestContext3 context, RequestBuffer target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.PL("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// EntryBuilder version: the option goes to target.yV, as in
        /// ApplyConnectionSettingsToEntryBuilder.
        /// </summary>
        protected internal void ApplySslCertToEntryBuilder(RequestContext3 context, EntryBuilder target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.yV("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// ResponseXmlWriter version: the option goes to target.KH, the member the fixed writer
        /// options use.
        /// </summary>
        protected internal void ApplySslCertToResponseWriter(RequestContext3 context, ResponseXmlWriter target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.KH("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// ConfigurationWrapper version: the option goes to target.Translate, the member that also
        /// receives this type's fixed options and RecordToFile.
        /// </summary>
        protected internal void ApplySslCertToConfiguration(RequestContext3 context, ConfigurationWrapper target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.Translate("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// ExtendedConfigurationWrapper version: the option likewise goes to target.Translate.
        /// </summary>
        protected internal void ApplySslCertToExtendedConfiguration(RequestContext3 context, ExtendedConfigurationWrapper target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.Translate("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// IRequestWriter version: the option goes to target.nv, matching
        /// ApplyConnectionSettingsToRequestWriter.
        /// </summary>
        protected internal void ApplySslCertToRequestWriter(RequestContext3 context, IRequestWriter target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.nv("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// InvoiceRecord version: the option goes to target.Nc, the member shared with the other
        /// invoice record option strings.
        /// </summary>
        protected internal void ApplySslCertToInvoiceRecord(RequestContext3 context, InvoiceRecord target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.Nc("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// RequestBuilder version: the option goes to target.ww, as in
        /// ApplyConnectionSettingsToRequestBuilder.
        /// </summary>
        protected internal void ApplySslCertToRequestBuilder(RequestContext3 context, RequestBuilder target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.ww("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// VendorRecord version: the option goes to target.pI, the member the fixed vendor options
        /// use.
        /// </summary>
        protected internal void ApplySslCertToVendor(RequestContext3 context, VendorRecord target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.pI("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// VendorCreditData version: the option goes to target.yg, matching
        /// ApplyConnectionSettingsToVendorCredit.
        /// </summary>
        protected internal void ApplySslCertToVendorCredit(RequestContext3 context, VendorCreditData target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.yg("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// RequestXmlWriter version: the option goes to target.r, the member shared with
        /// ApplyRecordToFileToRequestXmlWriter.
        /// </summary>
        protected internal void ApplySslCertToRequestXmlWriter(RequestContext3 context, RequestXmlWriter target)
        {
            try
            {
                string certificate = context.jq("SSLServerCert");
                if (!StringHelpers.mj(certificate))
                {
                    target.r("SSLAcceptServerCert=" + certificate);
                }
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// Sets list-query filters on session from the name, namematchtype, activestatus and
        /// isactive inputs and from the modified-date bounds and maxResults passed in, then adds
        /// the SSL certificate. Filters whose inputs are flagged by StringHelpers.mj are not set at
        /// all.
        /// </summary>
        protected internal void ApplyListSearchFilters(RequestContext3 context, ResultBuffer session, string modifiedFrom, string modifiedTo, string maxResults)
        {
            try
            {
                // session.J(true) is called on every invocation, before any filter.
                session.J(true);
                if (!StringHelpers.mj(modifiedFrom))
                {
                    session.Jr(modifiedFrom);
                }
                if (!StringHelpers.mj(modifiedTo))
                {
                    session.Je(modifiedTo);
                }
                string name = context.jq("name");
                if (!StringHelpers.mj(context.jq("name")))
                {
                    string matchType;
                    // namematchtype is upper-cased before comparison, so "startswith" and
                    // "StartsWith" are treated alike; CONTAINS is used when the input is missing.
                    if (!StringHelpers.mj(context.jq("namematchtype")))
                    {
                        matchType = context.jq("namematchtype").ToUpper();
                    }
                    else
                    {
                        matchType = "CONTAINS";
                    }
                    // A value counts as STARTSWITH when it ends with that text, while ENDSWITH and
                    // CONTAINS must match exactly. Anything else, such as "EXACT", raises the
                    // unknown matchtype error, which EXACT is not for transactions.
                    if (matchType.EndsWith("STARTSWITH"))
                    {
                        session.JD(name);
                    }
                    else if (matchType.Equals("ENDSWITH"))
                    {
                        session.JM(name);
                    }
                    else
                    {
                        if (!matchType.Equals("CONTAINS"))
                        {
                            object[] args = new object[] { matchType };
                            throw ErrorFactory.CreateError("500", "An unknown matchtype was specified: {0}.", args);
                        }
                        session.Jy(name);
                    }
                }
                // activestatus is compared case-sensitively: missing gives session.Jt(0), "ALL"
                // gives 3, "ACTIVE" gives 1, "INACTIVE" gives 2, and any other text leaves Jt
                // uncalled.
                string activeStatus = context.jq("activestatus");
                if (StringHelpers.mj(activeStatus))
                {
                    session.Jt(0);
                }
                else if (activeStatus.Equals("ALL"))
                {
                    session.Jt(3);
                }
                else if (activeStatus.Equals("ACTIVE"))
                {
                    session.Jt(1);
                }
                else if (activeStatus.Equals("INACTIVE"))
                {
                    session.Jt(2);
                }
                // isactive runs after activestatus and overrides it: "true", "t" or "1" give
                // Jt(1), "false", "f" or "0" give Jt(2), compared in lower case; any other text
                // changes nothing. For example activestatus "ALL" with isactive "F" ends at 2.
                if (!StringHelpers.mj(context.jq("isactive")))
                {
                    string isActive = context.jq("isactive").ToLower();
                    if (!isActive.Equals("true") && (!isActive.Equals("t") && !isActive.Equals("1")))
                    {
                        if (isActive.Equals("false") || (isActive.Equals("f") || isActive.Equals("0")))
                        {
                            session.Jt(2);
                        }
                    }
                    else
                    {
                        session.Jt(1);
                    }
                }
                if (!StringHelpers.mj(maxResults))
                {
                    try
                    {
                        // The value BoolConverter.u returns is cast to int and passed to
                        // session.F; an exception from either step becomes a 500 error naming
                        // MaxResults.
                        session.F((int) BoolConverter.u(maxResults));
                    }
                    catch (Exception)
                    {
                        object[] args = new object[] { "MaxResults" };
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", args);
                    }
                }
                this.ApplySslCertToSession(context, session);
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// Sets transaction-query options on session: the qbxmlversion input, linked-transaction
        /// and line-item flags, a reference-number match, reference number and date ranges, entity
        /// and account filters, modified-date bounds and maxResults, then the SSL certificate. Each
        /// filter is applied only when StringHelpers.mj is false for its argument.
        /// </summary>
        protected internal void ApplyTransactionSearchFilters(RequestContext3 context, ResultBuffer session, string referenceNumber, string referenceNumberFrom, string referenceNumberTo, string dateFrom, string dateTo, string entityFilter, string accountFilter, string modifiedFrom, string modifiedTo, string maxResults)
        {
            try
            {
                string setting = context.jq("qbxmlversion");
                session.l(setting);
                // session.r and session.J both start as true and are switched off only by the
                // checks that follow.
                session.r(true);
                session.J(true);
                // Only the text "false", compared case-insensitively, turns the flag off; "0" or
                // "no" leave it on.
                if (!StringHelpers.mj(context.jq("includelinkedtxns")) && context.jq("includelinkedtxns").ToLower().Equals("false"))
                {
                    session.r(false);
                }
                if (!StringHelpers.mj(context.jq("includelineitems")) && context.jq("includelineitems").ToLower().Equals("false"))
                {
                    session.J(false);
                }
                if (!StringHelpers.mj(referenceNumber))
                {
                    string matchType;
                    if (!StringHelpers.mj(context.jq("referencenumbermatchtype")))
                    {
                        matchType = context.jq("referencenumbermatchtype").ToUpper();
                    }
                    else
                    {
                        matchType = "CONTAINS";
                    }
                    // As in ApplyListSearchFilters, a match type ending in STARTSWITH counts as
                    // STARTSWITH and CONTAINS is the default; EXACT is also accepted here, through
                    // session.JN. Any other text raises the unknown matchtype error.
                    if (matchType.EndsWith("STARTSWITH"))
                    {
                        session.JU(referenceNumber);
                    }
                    else if (matchType.Equals("ENDSWITH"))
                    {
                        session.Jw(referenceNumber);
                    }
                    else if (matchType.Equals("CONTAINS"))
                    {
                        session.Jl(referenceNumber);
                    }
                    else
                    {
                        if (!matchType.Equals("EXACT"))
                        {
                            object[] args = new object[] { matchType };
                            throw ErrorFactory.CreateError("500", "An unknown matchtype was specified: {0}.", args);
                        }
                        session.JN(referenceNumber);
                    }
                }
                // The range bounds are independent of referenceNumber, so a caller can pass an
                // exact match and a range together and both reach the session.
                if (!StringHelpers.mj(referenceNumberFrom))
                {
                    session.Jp(referenceNumberFrom);
                }
                if (!StringHelpers.mj(referenceNumberTo))
                {
                    session.JJ(referenceNumberTo);
                }
                if (!StringHelpers.mj(dateFrom))
                {
                    session.V(dateFrom);
                }
                if (!StringHelpers.mj(dateTo))
                {
                    session.g(dateTo);
                }
                if (!StringHelpers.mj(entityFilter))
                {
                    session.Jg(entityFilter);
                }
                if (!StringHelpers.mj(accountFilter))
                {
                    session.Jx(accountFilter);
                }
                if (!StringHelpers.mj(modifiedFrom))
                {
                    session.Jr(modifiedFrom);
                }
                if (!StringHelpers.mj(modifiedTo))
                {
                    session.Je(modifiedTo);
                }
                if (!StringHelpers.mj(maxResults))
                {
                    try
                    {
                        // Same conversion as in ApplyListSearchFilters: any exception here becomes
                        // the MaxResults error, which the outer catch wraps again.
                        session.F((int) BoolConverter.u(maxResults));
                    }
                    catch (Exception)
                    {
                        object[] args = new object[] { "MaxResults" };
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", args);
                    }
                }
                this.ApplySslCertToSession(context, session);
            }
            catch (Exception exception)
            {
                throw new AdapterException(exception);
            }
        }

        /// <summary>
        /// Applies row row of the item inputs to lines according to item_behavior (ADD, UPDATE or
        /// DELETE, compared after ToUpper) and returns true when a record or one of its inner
        /// entries was changed. A record is matched whole, by group for ADD or by itemlineid for
        /// UPDATE and DELETE; failing that, UPDATE and DELETE search the inner entries, and field
        /// values are then written at the found index.
        /// </summary>
        protected internal bool ApplyLineItem(ColumnNameList lines, int itemType, RequestContext3 context, int row)
        {
            string lineId = context.Hv("itemlineid", row);
            string itemName = context.Hv("itemname", row);
            string itemId = context.Hv("itemid", row);
            string description = context.Hv("itemdescription", row);
            string quantity = context.Hv("itemquantity", row);
            string unitOfMeasure = context.Hv("itemunitofmeasure", row);
            string cost = context.Hv("itemcost", row);
            string amount = context.Hv("itemamount", row);
            string customer = context.Hv("itemcustomer", row);
            string customerId = context.Hv("itemcustomerid", row);
            string itemClass = context.Hv("itemclass", row);
            string itemClassId = context.Hv("itemclassid", row);
            string taxCode = context.Hv("itemtaxcode", row);
            string taxCodeId = context.Hv("itemtaxcodeid", row);
            string billableStatus = context.Hv("itembillablestatus", row);
            string overrideAccount = context.Hv("itemoverrideaccount", row);
            string overrideAccountId = context.Hv("itemoverrideaccountid", row);
            string groupName = context.Hv("itemgroup", row);
            string groupId = context.Hv("itemgroupid", row);
            string other1 = context.Hv("itemother1", row);
            string other2 = context.Hv("itemother2", row);
            string priceLevel = context.Hv("itempricelevel", row);
            string priceLevelId = context.Hv("itempricelevelid", row);
            string rate = context.Hv("itemrate", row);
            string ratePercent = context.Hv("itemratepercent", row);
            string serviceDate = context.Hv("itemservicedate", row);
            string manuallyClosed = context.Hv("itemmanuallyclosed", row);
            string behavior = context.Hv("item_behavior", row);
            // groupSetting holds the qbxmlversion input; it is given only to newly created
            // records, through record.YS.
            string groupSetting = context.jq("qbxmlversion");
            int lineIndex = -1;
            LineItemRecord record = null;
            for (int i = 0; i < lines.F(); i++)
            {
                LineItemRecord candidate = (LineItemRecord) lines.Q(i);
                // groupMatches compares itemgroupid with candidate.h() and itemgroup with
                // candidate.u(), each only when StringHelpers.mj is false for the input; a match
                // on either one is enough.
                bool groupMatches = (!StringHelpers.mj(groupId) && candidate.h().Equals(groupId)) || (!StringHelpers.mj(groupName) && candidate.u().Equals(groupName));
                // The first qualifying candidate wins: a group match counts only for ADD, and
                // itemlineid matching candidate.d() counts only for UPDATE or DELETE.
                if ((groupMatches && behavior.ToUpper().Equals("ADD")) || (!StringHelpers.mj(lineId) && candidate.d().Equals(lineId) && (behavior.ToUpper().Equals("UPDATE") || behavior.ToUpper().Equals("DELETE"))))
                {
                    record = candidate;
                    break;
                }
            }
            if (behavior.ToUpper().Equals("ADD"))
            {
                // ADD discards any supplied itemlineid and uses "-1", which later goes to record.V
                // at the entry being written.
                lineId = "-1";
                if (record == null)
                {
                    // With no matching record and neither itemgroup nor itemgroupid there is
                    // nothing to attach the row to, so ADD returns false and lines is left
                    // unchanged.
                    if (StringHelpers.mj(groupName) && StringHelpers.mj(groupId))
                    {
                        return false;
                    }
                    // A new record gets itemType, the "-1" id, the qbxmlversion value and
                    // whichever group id and name were given, and is appended to lines.
                    record = new LineItemRecord();
                    record.P(itemType);
                    record.m(lineId);
                    record.YS(groupSetting);
                    if (!StringHelpers.mj(groupId))
                    {
                        record.h(groupId);
                    }
                    if (!StringHelpers.mj(groupName))
                    {
                        record.T(groupName);
                    }
                    lines.Add(record);
                }
                // With an item name or id, record.y() is called and the fields below go to index
                // record.P() - 1. Without either, only quantity and unit of measure are set on the
                // record itself, and the method returns true early.
                if (!StringHelpers.mj(itemName) || !StringHelpers.mj(itemId))
                {
                    record.y();
                    lineIndex = record.P() - 1;
                }
                else
                {
                    if (!StringHelpers.mj(quantity))
                    {
                        record.Yi(quantity);
                    }
                    if (!StringHelpers.mj(unitOfMeasure))
                    {
                        record.YZ(unitOfMeasure);
                    }
                    return true;
                }
            }
            else if (behavior.ToUpper().Equals("UPDATE"))
            {
                // An UPDATE that matched a whole record by itemlineid touches only the
                // record-level quantity and unit of measure, the latter guarded by HasValue, and
                // returns true.
                if (record != null)
                {
                    if (!StringHelpers.mj(quantity))
                    {
                        record.Yi(quantity);
                    }
                    if (this.HasValue(unitOfMeasure))
                    {
                        record.YZ(unitOfMeasure);
                    }
                    return true;
                }
                // Otherwise each record's inner entries, up to candidate.P(), are searched for
                // candidate.Yh(j) equal to itemlineid. The first hit fixes record and lineIndex;
                // no hit leaves lineIndex at -1, so the check after the branches returns false.
                for (int i = 0; i < lines.F(); i++)
                {
                    LineItemRecord candidate = (LineItemRecord) lines.Q(i);
                    for (int j = 0; j < candidate.P(); j++)
                    {
                        if (candidate.Yh(j).Equals(lineId))
                        {
                            record = candidate;
                            lineIndex = j;
                            break;
                        }
                    }
                    if (record != null)
                    {
                        break;
                    }
                }
            }
            else if (behavior.ToUpper().Equals("DELETE"))
            {
                // DELETE of a whole matched record removes it from lines yet returns false, the
                // same result as finding nothing.
                if (record != null)
                {
                    lines.Remove(record);
                    return false;
                }
                for (int i = 0; i < lines.F(); i++)
                {
                    LineItemRecord candidate = (LineItemRecord) lines.Q(i);
                    for (int j = 0; j < candidate.P(); j++)
                    {
                        if (candidate.Yh(j).Equals(lineId))
                        {
                            record = candidate;
                            lineIndex = j;
                            break;
                        }
                    }
                    if (record != null)
                    {
                        break;
                    }
                }
                // An inner entry found by id is removed through record.x(lineIndex) and true is
                // returned; no match returns false without touching lines.
                if ((record != null) && (lineIndex != -1))
                {
                    record.x(lineIndex);
                    return true;
                }
                return false;
            }
            // Reached for ADD with an item and for UPDATE found through the inner search; a
            // missing record or index means nothing is written.
            if ((record == null) || (lineIndex == -1))
            {
                return false;
            }
            record.V(lineIndex, lineId);
            // Fields checked with StringHelpers.mj are skipped in every mode when it flags them,
            // while fields checked with HasValue are written even as empty strings when
            // GetQbxmlMode() returns 1.
            if (!StringHelpers.mj(quantity))
            {
                record.aC(lineIndex, quantity);
            }
            if (this.HasValue(unitOfMeasure))
            {
                record.aM(lineIndex, unitOfMeasure);
            }
            if (!StringHelpers.mj(itemName))
            {
                record.F(lineIndex, itemName);
            }
            if (!StringHelpers.mj(itemId))
            {
                record.T(lineIndex, itemId);
            }
            if (this.HasValue(description))
            {
                record.b(lineIndex, description);
            }
            if (!StringHelpers.mj(cost))
            {
                record.P(lineIndex, cost);
            }
            if (!StringHelpers.mj(amount))
            {
                record.h(lineIndex, amount);
            }
            if (this.HasValue(customer))
            {
                record.r(lineIndex, customer);
            }
            if (this.HasValue(customerId))
            {
                record.E(lineIndex, customerId);
            }
            if (this.HasValue(itemClass))
            {
                record.y(lineIndex, itemClass);
            }
            if (this.HasValue(itemClassId))
            {
                record.d(lineIndex, itemClassId);
            }
            if (this.HasValue(taxCode))
            {
                record.aN(lineIndex, taxCode);
            }
            if (this.HasValue(taxCodeId))
            {
                record.@as(lineIndex, taxCodeId);
            }
            if (this.HasValue(other1))
            {
                record.Z(lineIndex, other1);
            }
            if (this.HasValue(other2))
            {
                record.ah(lineIndex, other2);
            }
            if (this.HasValue(serviceDate))
            {
                // The service date goes through FormatDate, so it is stored in the yyyy-MM-dd
                // pattern rather than as typed.
                record.aX(lineIndex, this.FormatDate(serviceDate));
            }
            if (!StringHelpers.mj(billableStatus))
            {
                // The billable status text is converted by
                // BillableStatusConverter.ParseBillableStatus before it reaches record.u.
                record.u(lineIndex, BillableStatusConverter.ParseBillableStatus(billableStatus));
            }
            if (this.HasValue(overrideAccount))
            {
                record.aw(lineIndex, overrideAccount);
            }
            if (this.HasValue(overrideAccountId))
            {
                record.aa(lineIndex, overrideAccountId);
            }
            if (this.HasValue(manuallyClosed))
            {
                // manuallyClosed becomes 1 when BoolConverter.d returns true for it and 2
                // otherwise.
                if (BoolConverter.d(manuallyClosed))
                {
                    record.O(lineIndex, 1);
                }
                else
                {
                    record.O(lineIndex, 2);
                }
            }
            // Only one pricing input is applied, in the order itemrate, itemratepercent,
            // itempricelevel, itempricelevelid; a row giving both a rate and a price level uses
            // the rate.
            if (!StringHelpers.mj(rate))
            {
                record.aj(lineIndex, rate);
            }
            else if (!StringHelpers.mj(ratePercent))
            {
                record.ad(lineIndex, ratePercent);
            }
            else if (!StringHelpers.mj(priceLevel))
            {
                record.au(lineIndex, priceLevel);
            }
            else if (!StringHelpers.mj(priceLevelId))
            {
                record.aI(lineIndex, priceLevelId);
            }
            // For UPDATE without itemamount, the amount is recomputed from values already on the
            // record at lineIndex as (u + Yr) * YV, and written only when the u and YV values
            // parse to zero or more. With 10, 2.5 and 3 the stored amount becomes "37.50".
            if (behavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(amount))
            {
                double addedValue = 0.0;
                double baseValue = 0.0;
                double factor = 0.0;
                baseValue = this.ParseAmountOrMinusOne(record.u(lineIndex));
                addedValue = this.ParseAmountOrMinusOne(record.Yr(lineIndex));
                factor = this.ParseAmountOrMinusOne(record.YV(lineIndex));
                if ((baseValue >= 0.0) && (factor >= 0.0))
                {
                    record.h(lineIndex, this.FormatAmount((baseValue + addedValue) * factor));
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the children at path recursively and passes every non-empty leaf value and
        /// selected aggregate to context.Hf under keys ending in '#'. Listed aggregates are stored
        /// whole under their name plus "Agg#" and then descended into; other containers are
        /// descended into by name. The navigator's selection is shared state, so each branch
        /// selects path again before the loop moves on.
        /// </summary>
        protected internal void FlattenAggregates(RequestContext3 context, XmlPathNavigator navigator, string path)
        {
            navigator.QL(path);
            for (int i = 0; i < navigator.P(); i++)
            {
                string elementName = navigator.S(i);
                // The whole-aggregate case covers LinkedTxn, any name ending in LineRet,
                // JournalDebitLine, JournalCreditLine, RelatedUnit, DefaultUnit and
                // PriceLevelPerItemRet; the predicate [i + 1] is 1-based while i is 0-based.
                if (elementName.Equals("LinkedTxn") || (elementName.EndsWith("LineRet") || (elementName.Equals("JournalDebitLine") || (elementName.Equals("JournalCreditLine") || (elementName.Equals("RelatedUnit") || (elementName.Equals("DefaultUnit") || elementName.Equals("PriceLevelPerItemRet")))))))
                {
                    navigator.QL(path + "/[" + (i + 1) + "]");
                    // Only the exact name LineRet is renamed, to LineAggregateAgg#; a name such as
                    // InvoiceLineRet gives InvoiceLineRetAgg#.
                    if (!elementName.Equals("LineRet"))
                    {
                        context.Hf(elementName + "Agg#", navigator.c());
                    }
                    else
                    {
                        context.Hf("LineAggregateAgg#", navigator.c());
                    }
                    // The recursive path ends in "/", and QL(path) afterwards restores the
                    // selection so the loop bound and navigator.S(i) refer to this level again.
                    this.FlattenAggregates(context, navigator, path + "/[" + (i + 1) + "]/");
                    navigator.QL(path);
                }
                else if (!StringHelpers.mj(navigator.Z(i)))
                {
                    // A slash in StringHelper.P(path, 1) marks a nested path. Nested leaves get a
                    // prefix from navigator.l() with its first segment cut off: for
                    // "/Ret/Line/Item", Substring(1).IndexOf("/") is 3, so Substring(5) yields
                    // "Line/Item", which StringHelpers.S receives with "/" and "_" before "_", the
                    // leaf name and '#' are appended.
                    if (StringHelper.P(path, 1).IndexOf("/") > -1)
                    {
                        string prefix = StringHelpers.S(navigator.l().Substring(navigator.l().Substring(1).IndexOf("/") + 2), "/", "_");
                        context.Hf(prefix + "_" + navigator.S(i) + "#", navigator.Z(i));
                    }
                    else
                    {
                        // Leaves on a top-level path are keyed by their own name plus '#', with no
                        // prefix.
                        context.Hf(navigator.S(i) + "#", navigator.Z(i));
                    }
                }
                else
                {
                    // Children not in the aggregate list and with a value flagged by
                    // StringHelpers.mj are searched further under their own name.
                    this.FlattenAggregates(context, navigator, path + "/" + navigator.S(i));
                }
            }
            // When path contains "/" followed by navigator.T() beyond its first character,
            // QL("..") moves the selection up one level before returning to the caller.
            if (path.IndexOf("/" + navigator.T()) > 0)
            {
                navigator.QL("..");
            }
        }

        /// <summary>
        /// Supplies the mode read by ApplyCustomFields, HasValue and the Add...CustomFields
        /// methods: 0 adds custom fields, while 1 modifies or deletes them, takes line ids from
        /// itemlineid and lets empty strings count as values. The base returns -1, which matches
        /// neither, so in that case no custom field requests are sent and line ids come from the
        /// request objects.
        /// </summary>
        protected internal virtual int GetQbxmlMode()
        {
            return -1;
        }

        /// <summary>
        /// In mode 1 only null counts as absent, so "" is a value; in every other mode both null
        /// and "" count as absent.
        /// </summary>
        internal bool HasValue(string value)
        {
            if (this.GetQbxmlMode() == 1)
            {
                return (value != null);
            }
            return ((value != null) && !value.Equals(""));
        }

        /// <summary>
        /// Throws error "500" when version parses below minimumVersion. A null or empty version
        /// parses to -1 and text that does not parse gives 0, so both fail any positive minimum;
        /// "12.0" against 13.0 reports "The lowest QBXML version required by the operation is 13."
        /// in cultures that format 13.0 as "13".
        /// </summary>
        protected internal void CheckMinimumQbxmlVersion(string version, double minimumVersion)
        {
            double parsedVersion = this.ParseAmountOrMinusOne(version);
            if (parsedVersion < minimumVersion)
            {
                object[] args = new object[] { minimumVersion };
                throw ErrorFactory.CreateError("500", "The lowest QBXML version required by the operation is {0}.", args);
            }
        }

        /// <summary>
        /// Returns "" when StringHelpers.mj(value) is true; otherwise value goes to DateConverter.q
        /// with false and true, and the pattern yyyy-MM-dd is passed to Z on the result.
        /// </summary>
        protected internal string FormatDate(string value)
        {
            return (!StringHelpers.mj(value) ? DateConverter.q(value, false, true).Z("yyyy-MM-dd") : "");
        }

        /// <summary>
        /// Same path as FormatDate, but Z receives an empty pattern instead of yyyy-MM-dd.
        /// </summary>
        protected internal string FormatDateTime(string value)
        {
            return (!StringHelpers.mj(value) ? DateConverter.q(value, false, true).Z("") : "");
        }

        protected internal string GetDateTimeText(RequestContext3 context, string value)
        {
            return this.FormatDateTime(value);
        }

        /// <summary>
        /// Acts only when StringHelpers.mj is false for the writetofile input:
        /// LogManager.Q(fileName).a receives 3, the request XML and null, and context.HL receives
        /// the key writetofile with a message naming the file.
        /// </summary>
        protected internal void SaveRequestXmlToFile(RequestContext3 context, string requestXml)
        {
            string fileName = context.jq("writetofile");
            if (!StringHelpers.mj(fileName))
            {
                LogManager.Q(fileName).a(3, requestXml, null);
                context.HL("writetofile", "The request XML aggregate is saved to " + fileName);
            }
        }

        /// <summary>
        /// Acts only when StringHelpers.mj is false for logfile. The text logged after the "Search
        /// Request:" line is what session.Jh returns for "SearchAggregate", the same Jh member that
        /// receives option strings elsewhere.
        /// </summary>
        protected internal void LogSearchRequest(RequestContext3 context, ResultBuffer session)
        {
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile))
            {
                LogManager.Q(logFile).A(3, "Search Request:\r\n" + session.Jh("SearchAggregate"));
            }
        }

        /// <summary>
        /// Acts only when StringHelpers.mj is false for logfile, and passes 2 as the first argument
        /// where SaveRequestXmlToFile and LogSearchRequest pass 3.
        /// </summary>
        protected internal void LogMessage(RequestContext3 context, string message)
        {
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile))
            {
                LogManager.Q(logFile).a(2, message, null);
            }
        }

        /// <summary>
        /// Unlike the SSL option, the recordtofile value is wrapped in double quotes: "out.xml"
        /// produces RecordToFile="out.xml", passed to session.Jh. Each ApplyRecordToFileTo method
        /// repeats this for its own target type and does nothing when StringHelpers.mj flags the
        /// input.
        /// </summary>
        protected internal void ApplyRecordToFileToSession(RequestContext3 context, ResultBuffer target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.Jh("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// CompanyInfoRequest version, passing the quoted option to target.l.
        /// </summary>
        protected internal void ApplyRecordToFileToCompanyInfo(RequestContext3 context, CompanyInfoRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.l("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// QbXmlDocument version, passing the quoted option to target.V, where the connection
        /// settings also go.
        /// </summary>
        protected internal void ApplyRecordToFileToDocument(RequestContext3 context, QbXmlDocument target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.V("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// AddMessageBuilder version, passing the quoted option to target.QC.
        /// </summary>
        protected internal void ApplyRecordToFileToAddMessage(RequestContext3 context, AddMessageBuilder target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.QC("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// AccountDeleteRequest version, passing the quoted option to target.ps.
        /// </summary>
        protected internal void ApplyRecordToFileToAccountDelete(RequestContext3 context, AccountDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.ps("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// BillDeleteRequest version, passing the quoted option to target.Pi.
        /// </summary>
        protected internal void ApplyRecordToFileToBillDelete(RequestContext3 context, BillDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.Pi("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// BillPaymentBuilder version, passing the quoted option to target.wx.
        /// </summary>
        protected internal void ApplyRecordToFileToBillPayment(RequestContext3 context, BillPaymentBuilder target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.wx("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// CreditCardChargeDeleteRequest version, passing the quoted option to target.Hr.
        /// </summary>
        protected internal void ApplyRecordToFileToCreditCardChargeDelete(RequestContext3 context, CreditCardChargeDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.Hr("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// CreditCardCreditDeleteRequest version, passing the quoted option to target.wU.
        /// </summary>
        protected internal void ApplyRecordToFileToCreditCardCreditDelete(RequestContext3 context, CreditCardCreditDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.wU("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// CheckDeleteRequest version, passing the quoted option to target.KL.
        /// </summary>
        protected internal void ApplyRecordToFileToCheckDelete(RequestContext3 context, CheckDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.KL("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// LineItemQuery version, passing the quoted option to target.SO.
        /// </summary>
        protected internal void ApplyRecordToFileToLineItemQuery(RequestContext3 context, LineItemQuery target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.SO("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// DepositMessageBuilder version, passing the quoted option to target.rU.
        /// </summary>
        protected internal void ApplyRecordToFileToDepositMessage(RequestContext3 context, DepositMessageBuilder target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.rU("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// EmployeeRecord version, passing the quoted option to target.Kz.
        /// </summary>
        protected internal void ApplyRecordToFileToEmployee(RequestContext3 context, EmployeeRecord target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.Kz("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// EstimateDeleteRequest version, passing the quoted option to target.iQ.
        /// </summary>
        protected internal void ApplyRecordToFileToEstimateDelete(RequestContext3 context, EstimateDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.iQ("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// InventoryAdjustmentDeleteRequest version, passing the quoted option to target.jb.
        /// </summary>
        protected internal void ApplyRecordToFileToInventoryAdjustmentDelete(RequestContext3 context, InventoryAdjustmentDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.jb("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// InvoiceData version, passing the quoted option to target.KS.
        /// </summary>
        protected internal void ApplyRecordToFileToInvoice(RequestContext3 context, InvoiceData target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.KS("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// ItemDeleteRequest version, passing the quoted option to target.ci.
        /// </summary>
        protected internal void ApplyRecordToFileToItemDelete(RequestContext3 context, ItemDeleteRequest target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.ci("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// EntryBuilder version, passing the quoted option to target.yV.
        /// </summary>
        protected internal void ApplyRecordToFileToEntryBuilder(RequestContext3 context, EntryBuilder target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.yV("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// ResponseXmlWriter version, passing the quoted option to target.KH.
        /// </summary>
        protected internal void ApplyRecordToFileToResponseWriter(RequestContext3 context, ResponseXmlWriter target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.KH("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// ConfigurationWrapper version, passing the quoted option to target.Translate.
        /// </summary>
        protected internal void ApplyRecordToFileToConfiguration(RequestContext3 context, ConfigurationWrapper target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.Translate("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// ExtendedConfigurationWrapper version, also through target.Translate.
        /// </summary>
        protected internal void ApplyRecordToFileToExtendedConfiguration(RequestContext3 context, ExtendedConfigurationWrapper target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.Translate("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// IRequestWriter version, passing the quoted option to target.nv.
        /// </summary>
        protected internal void ApplyRecordToFileToRequestWriter(RequestContext3 context, IRequestWriter target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.nv("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// InvoiceRecord version, passing the quoted option to target.Nc.
        /// </summary>
        protected internal void ApplyRecordToFileToInvoiceRecord(RequestContext3 context, InvoiceRecord target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.Nc("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// RequestBuilder version, passing the quoted option to target.ww.
        /// </summary>
        protected internal void ApplyRecordToFileToRequestBuilder(RequestContext3 context, RequestBuilder target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.ww("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// VendorRecord version, passing the quoted option to target.pI.
        /// </summary>
        protected internal void ApplyRecordToFileToVendor(RequestContext3 context, VendorRecord target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.pI("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// VendorCreditData version, passing the quoted option to target.yg.
        /// </summary>
        protected internal void ApplyRecordToFileToVendorCredit(RequestContext3 context, VendorCreditData target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.yg("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// RequestBuffer version, passing the quoted option to target.PL.
        /// </summary>
        protected internal void ApplyRecordToFileToRequestBuffer(RequestContext3 context, RequestBuffer target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.PL("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// RequestXmlWriter version, passing the quoted option to target.r.
        /// </summary>
        protected internal void ApplyRecordToFileToRequestXmlWriter(RequestContext3 context, RequestXmlWriter target)
        {
            string recordFile = context.jq("recordtofile");
            if (!StringHelpers.mj(recordFile))
            {
                target.r("RecordToFile=\"" + recordFile + "\"");
            }
        }

        /// <summary>
        /// Delegates with an empty connection name; the option sequence and the writetofile rule
        /// are those of ApplyConnectionSettings.
        /// </summary>
        protected internal void ApplyDefaultConnectionSettings(RequestContext3 context, ResultBuffer session)
        {
            this.ApplyConnectionSettings(context, session, "");
        }

        /// <summary>
        /// Pushes the fixed options, then DelayAfterOpen when delayafteropen is given,
        /// RecordToFile, the qbxmlversion input through session.l, conn through session.Q and the
        /// SSL certificate. session.A() comes last and is skipped when writetofile is given, the
        /// same condition under which CloseConnection2 returns at once, so both ends skip together.
        /// </summary>
        protected internal void ApplyConnectionSettings(RequestContext3 context, ResultBuffer session, string connectionName)
        {
            // These four option strings are sent unconditionally, in this order, by every
            // ApplyConnectionSettings method; the UserAgent text is fixed.
            session.Jh("EnforceMaxLength=False");
            session.Jh("IgnoreQBOEWarnings=True");
            session.Jh("AuthFlags=15");
            session.Jh("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                session.Jh("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToSession(context, session);
            string setting = context.jq("qbxmlversion");
            // session.l receives the qbxmlversion input even when it is null or empty; only conn
            // is guarded below.
            session.l(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                session.Q(connection);
            }
            bool writesToFile = false;
            if (!StringHelpers.mj(context.jq("writetofile")))
            {
                writesToFile = true;
            }
            this.ApplySslCertToSession(context, session);
            // session.A() is the last step, so every option above is already on the session when
            // it runs.
            if (!writesToFile)
            {
                session.A();
            }
        }

        /// <summary>
        /// Same options in the same order as ApplyConnectionSettings, but session.A() is never
        /// called, whatever writetofile holds.
        /// </summary>
        protected internal void ApplyConnectionSettingsWithoutOpen(RequestContext3 context, ResultBuffer session)
        {
            session.Jh("EnforceMaxLength=False");
            session.Jh("IgnoreQBOEWarnings=True");
            session.Jh("AuthFlags=15");
            session.Jh("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                session.Jh("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToSession(context, session);
            string setting = context.jq("qbxmlversion");
            session.l(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                session.Q(connection);
            }
            this.ApplySslCertToSession(context, session);
        }

        /// <summary>
        /// AddMessageBuilder variant of ApplyConnectionSettingsWithoutOpen: options go to QC,
        /// qbxmlversion to Qr and conn, when given, to Qn, followed by the SSL certificate.
        /// </summary>
        protected internal void ApplyConnectionSettingsToAddMessage(RequestContext3 context, AddMessageBuilder target)
        {
            target.QC("EnforceMaxLength=False");
            target.QC("IgnoreQBOEWarnings=True");
            target.QC("AuthFlags=15");
            target.QC("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.QC("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToAddMessage(context, target);
            string setting = context.jq("qbxmlversion");
            target.Qr(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.Qn(connection);
            }
            this.ApplySslCertToAddMessage(context, target);
        }

        /// <summary>
        /// QbXmlDocument variant: options go to V, qbxmlversion to W and conn to n, the member
        /// SendQbXmlRequest also gives its connection to.
        /// </summary>
        protected internal void ApplyConnectionSettingsToDocument(RequestContext3 context, QbXmlDocument target)
        {
            target.V("EnforceMaxLength=False");
            target.V("IgnoreQBOEWarnings=True");
            target.V("AuthFlags=15");
            target.V("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.V("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToDocument(context, target);
            string setting = context.jq("qbxmlversion");
            target.W(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.n(connection);
            }
            this.ApplySslCertToDocument(context, target);
        }

        /// <summary>
        /// AccountDeleteRequest variant: options through ps, qbxmlversion through pG, conn through
        /// pt, then the SSL certificate.
        /// </summary>
        protected internal void ApplyConnectionSettingsToAccountDelete(RequestContext3 context, AccountDeleteRequest target)
        {
            target.ps("EnforceMaxLength=False");
            target.ps("IgnoreQBOEWarnings=True");
            target.ps("AuthFlags=15");
            target.ps("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.ps("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToAccountDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.pG(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.pt(connection);
            }
            this.ApplySslCertToAccountDelete(context, target);
        }

        /// <summary>
        /// BillDeleteRequest variant: options through Pi, qbxmlversion through PU, conn through Pd.
        /// </summary>
        protected internal void ApplyConnectionSettingsToBillDelete(RequestContext3 context, BillDeleteRequest target)
        {
            target.Pi("EnforceMaxLength=False");
            target.Pi("IgnoreQBOEWarnings=True");
            target.Pi("AuthFlags=15");
            target.Pi("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.Pi("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToBillDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.PU(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.Pd(connection);
            }
            this.ApplySslCertToBillDelete(context, target);
        }

        /// <summary>
        /// BillPaymentBuilder variant: options through wx, qbxmlversion through wh, conn through
        /// wD.
        /// </summary>
        protected internal void ApplyConnectionSettingsToBillPayment(RequestContext3 context, BillPaymentBuilder target)
        {
            target.wx("EnforceMaxLength=False");
            target.wx("IgnoreQBOEWarnings=True");
            target.wx("AuthFlags=15");
            target.wx("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.wx("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToBillPayment(context, target);
            string setting = context.jq("qbxmlversion");
            target.wh(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.wD(connection);
            }
            this.ApplySslCertToBillPayment(context, target);
        }

        /// <summary>
        /// CreditCardChargeDeleteRequest variant: options through Hr, qbxmlversion through HE, conn
        /// through Hy.
        /// </summary>
        protected internal void ApplyConnectionSettingsToCreditCardChargeDelete(RequestContext3 context, CreditCardChargeDeleteRequest target)
        {
            target.Hr("EnforceMaxLength=False");
            target.Hr("IgnoreQBOEWarnings=True");
            target.Hr("AuthFlags=15");
            target.Hr("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.Hr("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToCreditCardChargeDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.HE(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.Hy(connection);
            }
            this.ApplySslCertToCreditCardChargeDelete(context, target);
        }

        /// <summary>
        /// CreditCardCreditDeleteRequest variant: options through wU, qbxmlversion through wK, conn
        /// through Kz.
        /// </summary>
        protected internal void ApplyConnectionSettingsToCreditCardCreditDelete(RequestContext3 context, CreditCardCreditDeleteRequest target)
        {
            target.wU("EnforceMaxLength=False");
            target.wU("IgnoreQBOEWarnings=True");
            target.wU("AuthFlags=15");
            target.wU("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.wU("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToCreditCardCreditDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.wK(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.Kz(connection);
            }
            this.ApplySslCertToCreditCardCreditDelete(context, target);
        }

        /// <summary>
        /// CheckDeleteRequest variant: options through KL, qbxmlversion through KW, conn through
        /// KK.
        /// </summary>
        protected internal void ApplyConnectionSettingsToCheckDelete(RequestContext3 context, CheckDeleteRequest target)
        {
            target.KL("EnforceMaxLength=False");
            target.KL("IgnoreQBOEWarnings=True");
            target.KL("AuthFlags=15");
            target.KL("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.KL("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToCheckDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.KW(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.KK(connection);
            }
            this.ApplySslCertToCheckDelete(context, target);
        }

        /// <summary>
        /// LineItemQuery variant: options through SO, qbxmlversion through SS, conn through St.
        /// </summary>
        protected internal void ApplyConnectionSettingsToLineItemQuery(RequestContext3 context, LineItemQuery target)
        {
            target.SO("EnforceMaxLength=False");
            target.SO("IgnoreQBOEWarnings=True");
            target.SO("AuthFlags=15");
            target.SO("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.SO("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToLineItemQuery(context, target);
            string setting = context.jq("qbxmlversion");
            target.SS(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.St(connection);
            }
            this.ApplySslCertToLineItemQuery(context, target);
        }

        /// <summary>
        /// DepositMessageBuilder variant: options through rU, qbxmlversion through rH, conn through
        /// rG.
        /// </summary>
        protected internal void ApplyConnectionSettingsToDepositMessage(RequestContext3 context, DepositMessageBuilder target)
        {
            target.rU("EnforceMaxLength=False");
            target.rU("IgnoreQBOEWarnings=True");
            target.rU("AuthFlags=15");
            target.rU("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.rU("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToDepositMessage(context, target);
            string setting = context.jq("qbxmlversion");
            target.rH(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.rG(connection);
            }
            this.ApplySslCertToDepositMessage(context, target);
        }

        /// <summary>
        /// EmployeeRecord variant: options through Kz, qbxmlversion through KP, conn through Ky.
        /// </summary>
        protected internal void ApplyConnectionSettingsToEmployee(RequestContext3 context, EmployeeRecord target)
        {
            target.Kz("EnforceMaxLength=False");
            target.Kz("IgnoreQBOEWarnings=True");
            target.Kz("AuthFlags=15");
            target.Kz("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.Kz("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToEmployee(context, target);
            string setting = context.jq("qbxmlversion");
            target.KP(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.Ky(connection);
            }
            this.ApplySslCertToEmployee(context, target);
        }

        /// <summary>
        /// EstimateDeleteRequest variant: options through iQ, qbxmlversion through iy, conn through
        /// iE.
        /// </summary>
        protected internal void ApplyConnectionSettingsToEstimateDelete(RequestContext3 context, EstimateDeleteRequest target)
        {
            target.iQ("EnforceMaxLength=False");
            target.iQ("IgnoreQBOEWarnings=True");
            target.iQ("AuthFlags=15");
            target.iQ("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.iQ("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToEstimateDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.iy(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.iE(connection);
            }
            this.ApplySslCertToEstimateDelete(context, target);
        }

        /// <summary>
        /// InventoryAdjustmentDeleteRequest variant: options through jb, qbxmlversion through jQ,
        /// conn through jy.
        /// </summary>
        protected internal void ApplyConnectionSettingsToInventoryAdjustmentDelete(RequestContext3 context, InventoryAdjustmentDeleteRequest target)
        {
            target.jb("EnforceMaxLength=False");
            target.jb("IgnoreQBOEWarnings=True");
            target.jb("AuthFlags=15");
            target.jb("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.jb("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToInventoryAdjustmentDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.jQ(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.jy(connection);
            }
            this.ApplySslCertToInventoryAdjustmentDelete(context, target);
        }

        /// <summary>
        /// InvoiceData variant: options through KS, qbxmlversion through LP, conn through LS.
        /// </summary>
        protected internal void ApplyConnectionSettingsToInvoice(RequestContext3 context, InvoiceData target)
        {
            target.KS("EnforceMaxLength=False");
            target.KS("IgnoreQBOEWarnings=True");
            target.KS("AuthFlags=15");
            target.KS("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.KS("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToInvoice(context, target);
            string setting = context.jq("qbxmlversion");
            target.LP(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.LS(connection);
            }
            this.ApplySslCertToInvoice(context, target);
        }

        /// <summary>
        /// ItemDeleteRequest variant: options through ci, qbxmlversion through cf, conn through cw.
        /// </summary>
        protected internal void ApplyConnectionSettingsToItemDelete(RequestContext3 context, ItemDeleteRequest target)
        {
            target.ci("EnforceMaxLength=False");
            target.ci("IgnoreQBOEWarnings=True");
            target.ci("AuthFlags=15");
            target.ci("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.ci("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToItemDelete(context, target);
            string setting = context.jq("qbxmlversion");
            target.cf(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.cw(connection);
            }
            this.ApplySslCertToItemDelete(context, target);
        }

        /// <summary>
        /// EntryBuilder variant: options through yV, qbxmlversion through yA, conn through yC.
        /// </summary>
        protected internal void ApplyConnectionSettingsToEntryBuilder(RequestContext3 context, EntryBuilder target)
        {
            target.yV("EnforceMaxLength=False");
            target.yV("IgnoreQBOEWarnings=True");
            target.yV("AuthFlags=15");
            target.yV("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.yV("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToEntryBuilder(context, target);
            string setting = context.jq("qbxmlversion");
            target.yA(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.yC(connection);
            }
            this.ApplySslCertToEntryBuilder(context, target);
        }

        /// <summary>
        /// ResponseXmlWriter variant: options through KH, qbxmlversion through Mw, conn through Mr.
        /// </summary>
        protected internal void ApplyConnectionSettingsToResponseWriter(RequestContext3 context, ResponseXmlWriter target)
        {
            target.KH("EnforceMaxLength=False");
            target.KH("IgnoreQBOEWarnings=True");
            target.KH("AuthFlags=15");
            target.KH("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.KH("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToResponseWriter(context, target);
            string setting = context.jq("qbxmlversion");
            target.Mw(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.Mr(connection);
            }
            this.ApplySslCertToResponseWriter(context, target);
        }

        /// <summary>
        /// VendorRecord variant: options through pI, qbxmlversion through pe, conn through pp.
        /// </summary>
        protected internal void ApplyConnectionSettingsToVendor(RequestContext3 context, VendorRecord target)
        {
            target.pI("EnforceMaxLength=False");
            target.pI("IgnoreQBOEWarnings=True");
            target.pI("AuthFlags=15");
            target.pI("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.pI("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToVendor(context, target);
            string setting = context.jq("qbxmlversion");
            target.pe(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.pp(connection);
            }
            this.ApplySslCertToVendor(context, target);
        }

        /// <summary>
        /// ConfigurationWrapper variant: options through Translate, qbxmlversion through SetTitle
        /// and conn through SetLocale.
        /// </summary>
        protected internal void ApplyConnectionSettingsToConfiguration(RequestContext3 context, ConfigurationWrapper target)
        {
            target.Translate("EnforceMaxLength=False");
            target.Translate("IgnoreQBOEWarnings=True");
            target.Translate("AuthFlags=15");
            target.Translate("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.Translate("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToConfiguration(context, target);
            string setting = context.jq("qbxmlversion");
            target.SetTitle(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.SetLocale(connection);
            }
            this.ApplySslCertToConfiguration(context, target);
        }

        /// <summary>
        /// ExtendedConfigurationWrapper variant: options through Translate, qbxmlversion through
        /// SetTrailer and conn through SetBanner, the values AddSalesOrderCustomFields reads back
        /// with GetTrailer and GetBanner.
        /// </summary>
        protected internal void ApplyConnectionSettingsToExtendedConfiguration(RequestContext3 context, ExtendedConfigurationWrapper target)
        {
            target.Translate("EnforceMaxLength=False");
            target.Translate("IgnoreQBOEWarnings=True");
            target.Translate("AuthFlags=15");
            target.Translate("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.Translate("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToExtendedConfiguration(context, target);
            string setting = context.jq("qbxmlversion");
            target.SetTrailer(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.SetBanner(connection);
            }
            this.ApplySslCertToExtendedConfiguration(context, target);
        }

        /// <summary>
        /// IRequestWriter variant: options through nv, qbxmlversion through nn, conn through nH.
        /// </summary>
        protected internal void ApplyConnectionSettingsToRequestWriter(RequestContext3 context, IRequestWriter target)
        {
            target.nv("EnforceMaxLength=False");
            target.nv("IgnoreQBOEWarnings=True");
            target.nv("AuthFlags=15");
            target.nv("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.nv("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToRequestWriter(context, target);
            string setting = context.jq("qbxmlversion");
            target.nn(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.nH(connection);
            }
            this.ApplySslCertToRequestWriter(context, target);
        }

        /// <summary>
        /// InvoiceRecord variant: options through Nc, qbxmlversion through O, conn through F.
        /// </summary>
        protected internal void ApplyConnectionSettingsToInvoiceRecord(RequestContext3 context, InvoiceRecord target)
        {
            target.Nc("EnforceMaxLength=False");
            target.Nc("IgnoreQBOEWarnings=True");
            target.Nc("AuthFlags=15");
            target.Nc("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.Nc("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToInvoiceRecord(context, target);
            string setting = context.jq("qbxmlversion");
            target.O(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.F(connection);
            }
            this.ApplySslCertToInvoiceRecord(context, target);
        }

        /// <summary>
        /// RequestBuilder variant: options through ww, qbxmlversion through m, conn through E.
        /// </summary>
        protected internal void ApplyConnectionSettingsToRequestBuilder(RequestContext3 context, RequestBuilder target)
        {
            target.ww("EnforceMaxLength=False");
            target.ww("IgnoreQBOEWarnings=True");
            target.ww("AuthFlags=15");
            target.ww("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.ww("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToRequestBuilder(context, target);
            string setting = context.jq("qbxmlversion");
            target.m(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.E(connection);
            }
            this.ApplySslCertToRequestBuilder(context, target);
        }

        /// <summary>
        /// VendorCreditData variant: options through yg, qbxmlversion through yr, conn through yX.
        /// </summary>
        protected internal void ApplyConnectionSettingsToVendorCredit(RequestContext3 context, VendorCreditData target)
        {
            target.yg("EnforceMaxLength=False");
            target.yg("IgnoreQBOEWarnings=True");
            target.yg("AuthFlags=15");
            target.yg("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.yg("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToVendorCredit(context, target);
            string setting = context.jq("qbxmlversion");
            target.yr(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.yX(connection);
            }
            this.ApplySslCertToVendorCredit(context, target);
        }

        /// <summary>
        /// CompanyInfoRequest variant: options through l, qbxmlversion through m, conn through J.
        /// </summary>
        protected internal void ApplyConnectionSettingsToCompanyInfo(RequestContext3 context, CompanyInfoRequest target)
        {
            target.l("EnforceMaxLength=False");
            target.l("IgnoreQBOEWarnings=True");
            target.l("AuthFlags=15");
            target.l("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.l("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToCompanyInfo(context, target);
            string setting = context.jq("qbxmlversion");
            target.m(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.J(connection);
            }
            this.ApplySslCertToCompanyInfo(context, target);
        }

        /// <summary>
        /// RequestBuffer variant: options through PL, qbxmlversion through PN, conn through Pj.
        /// </summary>
        protected internal void ApplyConnectionSettingsToRequestBuffer(RequestContext3 context, RequestBuffer target)
        {
            target.PL("EnforceMaxLength=False");
            target.PL("IgnoreQBOEWarnings=True");
            target.PL("AuthFlags=15");
            target.PL("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.PL("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToRequestBuffer(context, target);
            string setting = context.jq("qbxmlversion");
            target.PN(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.Pj(connection);
            }
            this.ApplySslCertToRequestBuffer(context, target);
        }

        /// <summary>
        /// RequestXmlWriter variant: options through r, qbxmlversion through c, conn through A.
        /// </summary>
        protected internal void ApplyConnectionSettingsToRequestXmlWriter(RequestContext3 context, RequestXmlWriter target)
        {
            target.r("EnforceMaxLength=False");
            target.r("IgnoreQBOEWarnings=True");
            target.r("AuthFlags=15");
            target.r("UserAgent=EvdeFen Data Provider Engine - www.provider-engine.example - Accepts: gzip");
            string delay = context.jq("delayafteropen");
            if (!StringHelpers.mj(delay))
            {
                target.r("DelayAfterOpen=" + delay);
            }
            this.ApplyRecordToFileToRequestXmlWriter(context, target);
            string setting = context.jq("qbxmlversion");
            target.c(setting);
            string connection = context.jq("conn");
            if (!StringHelpers.mj(connection))
            {
                target.A(connection);
            }
            this.ApplySslCertToRequestXmlWriter(context, target);
        }

        /// <summary>
        /// Closes under the empty connection name, which is removed from OpenConnections only if an
        /// entry with that name exists.
        /// </summary>
        protected internal void CloseConnectionWithDefaults(RequestContext3 context, ResultBuffer session)
        {
            this.CloseConnection2(context, session, "");
        }

        /// <summary>
        /// Ends a session unless writetofile is given, matching ApplyConnectionSettings, which
        /// skipped session.A() in that case. The order is: stop an active query, log, drop
        /// connectionName from OpenConnections, then call session.d() only when no registered names
        /// remain.
        /// </summary>
        protected internal void CloseConnection2(RequestContext3 context, ResultBuffer session, string connectionName)
        {
            bool writesToFile = false;
            if (!StringHelpers.mj(context.jq("writetofile")))
            {
                writesToFile = true;
            }
            // Exceptions inside this try are caught and dropped, so a failing close never surfaces
            // from here; the writetofile lookup above is outside it.
            try
            {
                if (writesToFile)
                {
                    return;
                }
                // When session.O() is above zero, StopIterator=True is passed through Jh and
                // session.k() is called before the connection itself is handled.
                if (session.O() > 0)
                {
                    this.LogMessage(context, "Closed query " + connectionName);
                    session.Jh("StopIterator=True");
                    session.k();
                }
                this.LogMessage(context, "Closed connection " + connectionName);
                // Removal happens only when the name is present, so closing an unregistered name
                // still logs and can still reach session.d().
                if (OpenConnections.ContainsKey(connectionName))
                {
                    OpenConnections.c(connectionName);
                }
                // session.d() runs only when OpenConnections.k() returns 0 after the removal;
                // names still registered elsewhere in this static map keep it from running.
                if (OpenConnections.k() == 0)
                {
                    session.d();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends, in order and with duplicates kept, each element of the array StringHelpers.aI
        /// returns for text and ','. Nothing is added when StringHelpers.mj(text) is true, and list
        /// is extended rather than cleared.
        /// </summary>
        protected internal static void SplitIntoList(string text, FieldFilter<string> list)
        {
            if (!StringHelpers.mj(text))
            {
                string[] parts = StringHelpers.aI(text, ',');
                for (int index = 0; index < parts.Length; index++)
                {
                    string item = parts[index];
                    list.Add(item);
                }
            }
        }

        /// <summary>
        /// Returns the invariant culture when StringHelpers.mj flags name or when name equals
        /// "invariant" in any casing, for example "Invariant"; any other name goes to
        /// CultureInfo.GetCultureInfo, which throws CultureNotFoundException for names it does not
        /// know, such as "xx-nowhere".
        /// </summary>
        public static CultureInfo GetCultureFromName(string name)
        {
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;
            return (StringHelpers.mj(name) ? invariantCulture : (!name.ToLowerInvariant().Equals("invariant") ? CultureInfo.GetCultureInfo(name) : invariantCulture));
        }
    }
}

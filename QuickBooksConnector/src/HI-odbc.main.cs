/*
 * Serializes a credit-card transaction record to XML and reads it back, keeping nineteen text
 * fields in one ordered array. The first seven entries go inside a CreditCardTxnInputInfo element
 * and the other twelve inside a CreditCardTxnResultInfo element. The boundary between the two
 * groups is held in inputFieldCount. BuildXml walks the array in order and switches wrappers at
 * that boundary. SetValue wraps incoming text in a CreditCardTxnInfo root and hands it to
 * SetElementName, which parses it and fills each field from the matching group.
 */
using System.Data;
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    /// <summary>
    /// Composite field whose children are nineteen TextFields. Slots 0 to 6 of Fields hold input
    /// data and slots 7 to 18 hold result data; both BuildXml and SetElementName depend on that
    /// order.
    /// </summary>
    internal sealed class CreditCardTxnInfo : CompositeField
    {

        private TextField creditCardNumber;

        private TextField expirationMonth;

        private TextField expirationYear;

        private TextField nameOnCard;

        private TextField creditCardAddress;

        private TextField creditCardPostalCode;

        private TextField commercialCardCode;

        private TextField resultCode;

        private TextField resultMessage;

        private TextField creditCardTransId;

        private TextField merchantAccountNumber;

        private TextField authorizationCode;

        private TextField avsStreet;

        private TextField avsZip;

        private TextField reconBatchId;

        private TextField paymentGroupingCode;

        private TextField paymentStatus;

        private TextField txnAuthorizationTime;

        private TextField txnAuthorizationStamp;

        /// <summary>
        /// Index of the first result field. It is 7 after construction, so slots below it belong to
        /// the input group.
        /// </summary>
        private int inputFieldCount = 0;

        internal CreditCardTxnInfo(object owner, string name, string alias, int minLength, int maxLength, int flags) : base(owner, name, alias, minLength, maxLength, flags)
        {
            creditCardNumber = new TextField(owner, "", "CreditCardNumber", "CreditCardNumber", 0, 2, 2, 0);
            expirationMonth = new TextField(owner, "", "ExpirationMonth", "ExpirationMonth", 0, 2, 2, 0);
            expirationYear = new TextField(owner, "", "ExpirationYear", "ExpirationYear", 0, 2, 2, 0);
            nameOnCard = new TextField(owner, "", "NameOnCard", "NameOnCard", 0, 2, 2, 0);
            creditCardAddress = new TextField(owner, "", "CreditCardAddress", "CreditCardAddress", 1, 2, 2, 0);
            creditCardPostalCode = new TextField(owner, "", "CreditCardPostalCode", "CreditCardPostalCode", 0, 2, 2, 0);
            commercialCardCode = new TextField(owner, "", "CommercialCardCode", "CommercialCardCode", 1, 2, 2, 0);
            resultCode = new TextField(owner, "", "ResultCode", "ResultCode", 0, 2, 2, 0);
            resultMessage = new TextField(owner, "", "ResultMessage", "ResultMessage", 0, 2, 2, 0);
            creditCardTransId = new TextField(owner, "", "CreditCardTransID", "CreditCardTransID", 0, 2, 2, 0);
            merchantAccountNumber = new TextField(owner, "", "MerchantAccountNumber", "MerchantAccountNumber", 0, 2, 2, 0);
            authorizationCode = new TextField(owner, "", "AuthorizationCode", "AuthorizationCode", 0, 2, 2, 0);
            avsStreet = new TextField(owner, "", "AVSStreet", "AVSStreet", 0, 2, 2, 0);
            avsZip = new TextField(owner, "", "AVSZip", "AVSZip", 0, 2, 2, 0);
            reconBatchId = new TextField(owner, "", "ReconBatchID", "ReconBatchID", 0, 2, 2, 0);
            paymentGroupingCode = new TextField(owner, "", "PaymentGroupingCode", "PaymentGroupingCode", 0, 2, 2, 0);
            paymentStatus = new TextField(owner, "", "PaymentStatus", "PaymentStatus", 0, 2, 2, 0);
            txnAuthorizationTime = new TextField(owner, "", "TxnAuthorizationTime", "TxnAuthorizationTime", 0, 2, 2, 0);
            txnAuthorizationStamp = new TextField(owner, "", "TxnAuthorizationStamp", "TxnAuthorizationStamp", 0, 2, 2, 0);
            // The array position of each field decides which XML group it is written to and read
            // from, so reordering these assignments moves fields between groups.
            Fields = new FieldBase[19];
            Fields[0] = creditCardNumber;
            Fields[1] = expirationMonth;
            Fields[2] = expirationYear;
            Fields[3] = nameOnCard;
            Fields[4] = creditCardAddress;
            Fields[5] = creditCardPostalCode;
            Fields[6] = commercialCardCode;
            // Set at this exact point in the sequence because seven fields have been placed so
            // far.
            inputFieldCount = 7;
            Fields[7] = resultCode;
            Fields[8] = resultMessage;
            Fields[9] = creditCardTransId;
            Fields[10] = merchantAccountNumber;
            Fields[11] = authorizationCode;
            Fields[12] = avsStreet;
            Fields[13] = avsZip;
            Fields[14] = reconBatchId;
            Fields[15] = paymentGroupingCode;
            Fields[16] = paymentStatus;
            Fields[17] = txnAuthorizationTime;
            Fields[18] = txnAuthorizationStamp;
            this.FieldCount = 19;
            this.SetMinVersion("4.1");
            MarkAsSet();
        }

        /// <summary>
        /// Always emits both group wrappers, even when no field in a group is written. For example,
        /// if only resultCode passes the IsMissing() test, the output is the outer element holding
        /// an empty input element followed by a result element with one child.
        /// </summary>
        internal override string BuildXml()
        {
            EscapedStringBuilder builder = new EscapedStringBuilder();
            builder.Append("<" + this.GetElementName() + ">");
            builder.Append("<CreditCardTxnInputInfo>");
            for (int index = 0; index < this.FieldCount; index++)
            {
                // When index reaches 7, the input wrapper is closed and the result wrapper opened
                // before the field at slot 7 is written.
                if (index == inputFieldCount)
                {
                    builder.Append("</CreditCardTxnInputInfo>");
                    builder.Append("<CreditCardTxnResultInfo>");
                }

                // A field passes this check when IsMissing() is true or when its ResolveMode for
                // the current TargetMode is nonzero. Any other field aborts the whole build with
                // error 201 naming that field, so no partial XML is returned.
                bool ok = Fields[index].IsMissing() || Fields[index].ResolveMode(TargetMode) != 0;
                if (!ok)
                {
                    throw new QbErrorException(201, "Required property '" + Fields[index].GetFieldName() + "' missing.");
                }

                // Only fields for which IsMissing() returns true contribute their own XML.
                if (Fields[index].IsMissing())
                {
                    builder.Append(Fields[index].BuildXml());
                }
            }

            builder.Append("</CreditCardTxnResultInfo>");
            builder.Append("</" + this.GetElementName() + ">");
            string xml = builder.GetResult();
            return xml;
        }

        internal override void SetValue(string value)
        {
            // The root element is added here because SetElementName looks nodes up with paths
            // starting at /CreditCardTxnInfo. Passing an empty value still yields a non-empty
            // root-only document, which parses and clears every field because neither group node
            // is found.
            SetElementName("<CreditCardTxnInfo>" + value + "</CreditCardTxnInfo>");
            this.SetSpecified(false);
        }

        /// <summary>
        /// Replaces every field value from the given XML. Fields whose element is absent are set to
        /// "" rather than keeping their previous value.
        /// </summary>
        public void SetElementName(string xml)
        {
            int index;
            XmlResponseReader reader;
            XmlNode inputNode;
            XmlNode child;
            XmlNode resultNode;
            // A null or empty string skips parsing and blanks all nineteen fields directly.
            bool hasXml = xml != null && xml.Length != 0;
            if (!hasXml)
            {
                for (index = 0; index < 19; index++)
                {
                    Fields[index].SetValue("");
                }
            }

            else
            {
                reader = new XmlResponseReader();
                reader.Reset();
                try
                {
                    reader.SetBuildDom(true);
                    reader.Parse(xml);
                }
                catch
                {
                    throw new QbErrorException(901, "Unable to parse CreditCardTxnInfo. (Invalid XML)");
                }

                // If the input group element is missing, inputNode is null and every input field
                // is set to "".
                inputNode = reader.SelectNode("/CreditCardTxnInfo/CreditCardTxnInputInfo");
                for (index = 0; index < inputFieldCount; index++)
                {
                    child = null;
                    if (inputNode != null)
                    {
                        child = inputNode.FindChild(Fields[index].GetElementName());
                    }

                    if (child != null)
                    {
                        Fields[index].SetValue(child.GetValue());
                    }

                    else
                    {
                        Fields[index].SetValue("");
                    }
                }

                resultNode = reader.SelectNode("/CreditCardTxnInfo/CreditCardTxnResultInfo");
                // The result loop starts where the input loop stopped, so each field is read from
                // exactly one group.
                for (index = inputFieldCount; index < this.FieldCount; index++)
                {
                    child = null;
                    if (resultNode != null)
                    {
                        child = resultNode.FindChild(Fields[index].GetElementName());
                    }

                    if (child != null)
                    {
                        Fields[index].SetValue(child.GetValue());
                    }

                    else
                    {
                        Fields[index].SetValue("");
                    }
                }
            }
        }

    }

}

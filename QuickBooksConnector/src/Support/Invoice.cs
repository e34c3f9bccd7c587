using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// The connector's invoice record (InvoiceAdd / InvoiceMod / InvoiceQuery): the sales transaction fields, the
    /// invoice's own ones (finance charge, applied amount, balance, paid, suggested discount), the transactions it links
    /// to (LinkToTxnID, on add) and its lines (InvoiceLine). Fields are set and read by name through Config, lines as
    /// LineItems.Field[i].
    /// </summary>
    internal sealed class Invoice : CustomerTransactionBase
    {
        internal TriStateField IsFinanceCharge;
        internal CurrencyField AppliedAmount;
        internal CurrencyField BalanceRemaining;
        internal CurrencyField BalanceInHomeCurrency;
        internal BoolField IsPaid;
        internal CurrencyField SuggestedDiscountAmount;
        internal DateField SuggestedDiscountDate;
        internal LinkToTxnIdList LinkToTxnIds;
        internal InvoiceLineList InvoiceLines;

        internal override string EntityName()
        {
            return "Invoice";
        }

        internal override int GetGroupIndex()
        {
            return 44;
        }

        internal override int GetItemIndex()
        {
            return -1;
        }

        /// <summary>Builds the 49 fields; their slots give the order of the elements in a request.</summary>
        protected internal override void ClearFields()
        {
            base.ClearFields();
            fields = new FieldBase[49];
            fieldCount = 49;
            EntityRef = new ReferenceField(this, "", "Template", "TemplateRef", 1, 1, 2);
            IsFinanceCharge = new TriStateField(this, 0, "IsFinanceCharge", "IsFinanceCharge", 1, 2, 2);
            AppliedAmount = new CurrencyField(this, "", "AppliedAmount", "AppliedAmount", 2, 2, 0);
            BalanceRemaining = new CurrencyField(this, "", "BalanceRemaining", "BalanceRemaining", 2, 2, 0);
            BalanceInHomeCurrency = new CurrencyField(this, "", "BalanceInHomeCurrency", "BalanceRemainingInHomeCurrency", 2, 2, 0);
            IsPaid = new BoolField(this, false, "IsPaid", "IsPaid", 2, 2, 0);
            SuggestedDiscountAmount = new CurrencyField(this, "", "SuggestedDiscountAmount", "SuggestedDiscountAmount", 2, 2, 0);
            SuggestedDiscountDate = new DateField(this, "", "SuggestedDiscountDate", "SuggestedDiscountDate", 2, 2, 0);
            LinkToTxnIds = new LinkToTxnIdList(this, "LinkToTxnID", "", "LinkToTxnID", "", 1, 2, 2);
            LineParser = new MessageList(this, "LinkedTxn", "", "LinkedTxn", "", 2, 2, 0);
            InvoiceLines = new InvoiceLineList(this, "InvoiceLine", "InvoiceLineGroup", "InvoiceLineRet", "InvoiceLineGroupRet", 1, 1, 2);
            EntityRef.SetMinVersion("3.0");
            IsFinanceCharge.SetMinVersion("6.0");
            BalanceInHomeCurrency.SetMinVersion("8.0");
            LinkToTxnIds.SetMinVersion("6.0");
            fields[0] = TxnId;
            fields[1] = TimeCreated;
            fields[2] = TimeModified;
            fields[3] = EditSequence;
            fields[4] = TxnNumber;
            fields[5] = Customer;
            fields[6] = ClassReference;
            fields[7] = ArAccount;
            fields[8] = EntityRef;
            fields[9] = TransactionDate;
            fields[10] = RefNumber;
            fields[11] = BillAddress;
            fields[12] = BillAddressBlock;
            fields[13] = ShipAddress;
            fields[14] = ShipAddressBlock;
            fields[15] = IsPending;
            fields[16] = IsFinanceCharge;
            fields[17] = PoNumber;
            fields[18] = Terms;
            fields[19] = DueDate;
            fields[20] = SalesRep;
            fields[21] = Fob;
            fields[22] = ShipDate;
            fields[23] = ShipMethod;
            fields[24] = Subtotal;
            fields[25] = TaxItem;
            fields[26] = SalesTaxPercentage;
            fields[27] = SalesTaxTotal;
            fields[28] = AppliedAmount;
            fields[29] = BalanceRemaining;
            fields[30] = CurrencyReference;
            fields[31] = ExchangeRate;
            fields[32] = BalanceInHomeCurrency;
            fields[33] = Memo;
            fields[34] = IsPaid;
            fields[35] = CustomerMessage;
            fields[36] = IsToBePrinted;
            fields[37] = IsToBeEmailed;
            fields[38] = IsTaxIncluded;
            fields[39] = CustomerSalesTax;
            fields[40] = SuggestedDiscountAmount;
            fields[41] = SuggestedDiscountDate;
            fields[42] = Other;
            fields[43] = LinkToTxnIds;
            fields[44] = InvoiceLines;
            fields[45] = LineParser;
            fields[46] = PrimaryAmount;
            fields[47] = SecondaryAmount;
            fields[48] = ExchangeRateNote;
        }

        /// <summary>The listener is set only when the context is a RequestContext2; fields are built last.</summary>
        public Invoice(object context, object owner) : base(owner)
        {
            if (context is RequestContext2)
                Listener = (RequestContext2)context;
            ClearFields();
        }

        public override ObjectList GetItemLines()
        {
            return InvoiceLines.GetChildren();
        }

        /// <summary>The transactions linked to the invoice (LinkedTxn of a response).</summary>
        public ObjectList GetLinkedTxns()
        {
            return LineParser.GetChildren();
        }

        protected internal override void ThrowUpdateUnsupported()
        {
        }

        /// <summary>
        /// The invoice's own settings: LinkToTxnIdCount, LinkToTxnIdIndex and LinkToTxnId (the id at that index). Line
        /// settings (LineItems.Field[i]) are the base's.
        /// </summary>
        protected internal override string ReadProperty(QbxmlMessage message)
        {
            if (message.IsProperty("LinkToTxnIdCount"))
            {
                if (message.IsGet())
                    return "" + LinkToTxnIds.IsLocked();
                LinkToTxnIds.EnsureCapacity(message.pR());
                return "";
            }
            if (message.IsProperty("LinkToTxnIdIndex"))
            {
                if (message.IsGet())
                    return "" + LinkToTxnIds.GetOwner();
                LinkToTxnIds.SetMinLength(message.pR());
                return "";
            }
            if (message.IsProperty("LinkToTxnId"))
            {
                if (message.IsGet())
                    return LinkToTxnIds.GetChildren();
                LinkToTxnIds.SetExcludeMode(message.GetString());
                return "";
            }
            return base.ReadProperty(message);
        }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The connector's estimate record (EstimateAdd / EstimateMod / EstimateQuery): the sales transaction fields, the
    /// estimate's total and active flag, the transactions linked to it and its lines (EstimateGroupLine). Fields are set
    /// and read by name through Config, lines as LineItems.Field[i].
    /// </summary>
    internal sealed class Estimate : CustomerTransactionBase
    {
        internal BoolField IsActive;
        internal CurrencyField TotalAmount;
        internal EntryCollection EstimateLines;

        internal override string EntityName()
        {
            return "Estimate";
        }

        internal override int GetGroupIndex()
        {
            return 35;
        }

        internal override int GetItemIndex()
        {
            return -1;
        }

        /// <summary>Builds the 40 fields; their slots give the order of the elements in a request.</summary>
        protected internal override void ClearFields()
        {
            base.ClearFields();
            fields = new FieldBase[40];
            fieldCount = 40;
            EntityRef = new ReferenceField(this, "", "Template", "TemplateRef", 1, 1, 2);
            IsActive = new BoolField(this, true, "IsActive", "IsActive", 1, 1, 2);
            TotalAmount = new CurrencyField(this, "", "TotalAmount", "TotalAmount", 2, 2, 0);
            LineParser = new MessageList(this, "LinkedTxn", "", "LinkedTxn", "", 2, 2, 0);
            EstimateLines = new EntryCollection(this, "EstimateLine", "EstimateLineGroup", "EstimateLineRet", "EstimateLineGroupRet", 1, 1, 2);
            EntityRef.SetMinVersion("3.0");
            fields[0] = TxnId;
            fields[1] = TimeCreated;
            fields[2] = TimeModified;
            fields[3] = EditSequence;
            fields[4] = TxnNumber;
            fields[5] = Customer;
            fields[6] = ClassReference;
            fields[7] = EntityRef;
            fields[8] = TransactionDate;
            fields[9] = RefNumber;
            fields[10] = BillAddress;
            fields[11] = BillAddressBlock;
            fields[12] = ShipAddress;
            fields[13] = ShipAddressBlock;
            fields[14] = IsActive;
            fields[15] = PoNumber;
            fields[16] = Terms;
            fields[17] = DueDate;
            fields[18] = SalesRep;
            fields[19] = Fob;
            fields[20] = Subtotal;
            fields[21] = TaxItem;
            fields[22] = SalesTaxPercentage;
            fields[23] = SalesTaxTotal;
            fields[24] = TotalAmount;
            fields[25] = CurrencyReference;
            fields[26] = ExchangeRate;
            fields[27] = Memo;
            fields[28] = CustomerMessage;
            fields[29] = IsToBeEmailed;
            fields[30] = IsTaxIncluded;
            fields[31] = CustomerSalesTax;
            fields[32] = Other;
            fields[33] = IsPending;
            fields[34] = ShipDate;
            fields[35] = EstimateLines;
            fields[36] = LineParser;
            fields[37] = PrimaryAmount;
            fields[38] = SecondaryAmount;
            fields[39] = ExchangeRateNote;
        }

        /// <summary>The listener is set only when the context is a RequestContext2; fields are built last.</summary>
        public Estimate(object context, object owner) : base(owner)
        {
            if (context is RequestContext2)
                Listener = (RequestContext2)context;
            ClearFields();
        }

        public override ObjectList GetItemLines()
        {
            return EstimateLines.GetChildren();
        }

        protected internal override void ThrowUpdateUnsupported()
        {
        }
    }
}

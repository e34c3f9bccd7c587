/*
 * Vendor credit transaction built on VendorTransaction. ClearFields fixes the 23 field slots and
 * adds the credit amount and the linked-transaction list. BuildRequestBody refuses a credit with
 * no item or expense lines, and ThrowUpdateUnsupported blocks modification unless the version
 * check against 8.0 passes.
 */
namespace QuickBooksConnector {
    using System;

    sealed class VendorCredit : VendorTransaction {

        internal override string EntityName()
        {
            return "VendorCredit";
        }

        /// <summary>
        /// 16 and 18 are slots of the fields array filled in ClearFields, holding ExpenseLines and
        /// ItemLines.
        /// </summary>
        internal override int GetItemIndex()
        {
            return 16;
        }

        internal override int GetGroupIndex()
        {
            return 18;
        }

        protected internal override void ClearFields()
        {
            base.ClearFields();
            // The array is replaced with exactly 23 slots, and fieldCount is kept equal to that
            // size. Every slot from 0 to 22 is filled below, with each line list's clear field in
            // the slot just before the list.
            fields = new FieldBase[23];
            fieldCount = 23;

            TotalAmount = new CurrencyField(this, "", "Amount", "CreditAmount", 2, 2, 0);
            LineParser = new MessageList(this, "LinkedTxn", "", "LinkedTxn", "", 2, 2, 0);

            // These three fields are given a minimum version of 8.0.
            IsTaxIncluded.SetMinVersion("8.0");
            SalesTaxCode.SetMinVersion("8.0");
            ExchangeRate.SetMinVersion("8.0");

            fields[0] = TxnId;
            fields[1] = TimeCreated;
            fields[2] = TimeModified;
            fields[3] = EditSequence;
            fields[4] = TxnNumber;
            fields[5] = Vendor;
            fields[6] = this.ApAccount;
            fields[7] = TxnDate;
            fields[8] = TotalAmount;
            fields[9] = Currency;
            fields[10] = RefNumber;
            fields[11] = Memo;
            fields[12] = IsTaxIncluded;
            fields[13] = SalesTaxCode;
            fields[14] = ExchangeRate;
            fields[17] = ClearItemLines;
            fields[18] = ItemLines;
            fields[15] = ClearExpenseLines;
            fields[16] = ExpenseLines;
            fields[19] = LineParser;
            fields[20] = PrimaryAmount;
            fields[21] = SecondaryAmount;
            fields[22] = this.ExchangeRateNote;
        }

        /// <summary>
        /// Listener is set only when parent is a VendorCreditParent.
        /// </summary>
        public VendorCredit(Object parent, Object context) : base(context)
        {
            if (parent is VendorCreditParent)
                Listener = (VendorCreditParent)parent;
            ClearFields();
        }
        
        protected internal override String BuildRequestBody (int mode)
        {
            // Error 999 when both line collections are null or report b() as 0.
            if ((ItemLines.GetChildren() == null || ItemLines.GetChildren().b() == 0) &&
                (ExpenseLines.GetChildren() == null ||  ExpenseLines.GetChildren().b() == 0)) {
                throw new QbErrorException(999, "You must include Items or Expenses in a Vendor Credit.");
            }
            return base.BuildRequestBody (mode);
        }

        public ObjectList GetResponseXml()
        {
        	return LineParser.GetChildren();
        }

        protected internal override void ThrowUpdateUnsupported()
        {
            if (!IsVersionNewerThan("8.0")) {
                throw new QbErrorException(752, "QBXMLVersion must be 8.0 or higher to modify Vendor Credits.");
            }
        }
    }
}

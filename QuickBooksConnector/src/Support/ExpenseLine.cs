using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// One expense line of a bill, check or card charge (ExpenseLineAdd/Mod/Ret): account, amount,
    /// memo, customer, class, billable status and sales tax code, built like the other line fields (its id is sent in a
    /// modify, the other fields in an add and a modify).
    /// </summary>
    internal sealed class ExpenseLine : AddModCompositeField, ICloneable
    {
        private ReferenceField account;
        private CurrencyField amount;
        private TextField memo;
        private ReferenceField customer;
        private ReferenceField lineClass;
        private EnumField billableStatus;
        private ReferenceField salesTaxCode;

        public ExpenseLine()
        {
            Initialize("ExpenseLine", 1, 1, 2);
        }

        public ExpenseLine(String value)
        {
            Initialize("ExpenseLine", 1, 1, 2);
            SetValue(value);
        }

        public Object Clone()
        {
            return MemberwiseClone();
        }

        public override String GetElementType()
        {
            return "ExpenseLineRet";
        }

        protected internal override void OnInitialized()
        {
            PrimaryField = new TextField(null, "", "LineId", "TxnLineID", 2, 0, 2);
            account = new ReferenceField(null, "", "Account", "AccountRef", 1, 1, 2);
            amount = new CurrencyField(null, "", "Amount", "Amount", 1, 1, 2);
            memo = new TextField(null, "", "Memo", "Memo", 1, 1, 2);
            customer = new ReferenceField(null, "", "Customer", "CustomerRef", 1, 1, 2);
            lineClass = new ReferenceField(null, "", "Class", "ClassRef", 1, 1, 2);
            billableStatus = new EnumField(null, 0, "BillableStatus", "BillableStatus", 1, 1, 2, 3);
            billableStatus.SetOption("Billable", 1);
            billableStatus.SetOption("NotBillable", 2);
            billableStatus.SetOption("HasBeenBilled", 3);
            salesTaxCode = new ReferenceField(null, "", "SalesTaxCode", "SalesTaxCodeRef", 1, 1, 2);
            Fields = new FieldBase[8];
            FieldCount = 0;
            Fields[FieldCount++] = PrimaryField;
            Fields[FieldCount++] = account;
            Fields[FieldCount++] = amount;
            Fields[FieldCount++] = memo;
            Fields[FieldCount++] = customer;
            Fields[FieldCount++] = lineClass;
            Fields[FieldCount++] = salesTaxCode;
            Fields[FieldCount++] = billableStatus;
        }
    }
}

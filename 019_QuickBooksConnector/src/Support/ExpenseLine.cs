using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// One expense line of a bill, check or card charge (ExpenseLineAdd/Mod/Ret): account, amount,
    /// memo, customer, class and billable status, built like the other line fields.
    /// </summary>
    internal sealed class ExpenseLine : AddModCompositeField, ICloneable
    {
        private ReferenceField account;
        private CurrencyField amount;
        private TextField memo;
        private ReferenceField customer;
        private ReferenceField lineClass;
        private TextField billableStatus;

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
            PrimaryField = new TextField(null, "", "LineId", "TxnLineID", 2, 2, 0);
            account = new ReferenceField(null, "", "Account", "AccountRef", 1, 2, 2);
            amount = new CurrencyField(null, "", "Amount", "Amount", 1, 2, 2);
            memo = new TextField(null, "", "Memo", "Memo", 1, 2, 2);
            customer = new ReferenceField(null, "", "Customer", "CustomerRef", 1, 2, 2);
            lineClass = new ReferenceField(null, "", "Class", "ClassRef", 1, 2, 2);
            billableStatus = new TextField(null, "", "BillableStatus", "BillableStatus", 1, 2, 2);
            Fields = new FieldBase[7];
            FieldCount = 0;
            Fields[FieldCount++] = PrimaryField;
            Fields[FieldCount++] = account;
            Fields[FieldCount++] = amount;
            Fields[FieldCount++] = memo;
            Fields[FieldCount++] = customer;
            Fields[FieldCount++] = lineClass;
            Fields[FieldCount++] = billableStatus;
        }
    }
}

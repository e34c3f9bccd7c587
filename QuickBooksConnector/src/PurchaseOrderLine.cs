/*
 * Describes a purchase order line built on the service line item base. OnInitialized adds a
 * manually-closed tri-state, a manufacturer part number and a received quantity to the inherited
 * fields and lists all nineteen in Fields in a fixed order. The string constructor also stores its
 * argument through SetValue and EmptyOverride; PurchaseOrderLineList uses this path when adding
 * lines.
 */
namespace QuickBooksConnector
{
    /// <summary>
    /// Description of a line item in a purchase order.
    /// </summary>
    internal sealed class PurchaseOrderLine : ServiceLineItem
    {
        private TriStateField isManuallyClosed;

        private TextField partNumber;

        private DecimalField receivedQuantity;

        public PurchaseOrderLine()
        {
            Initialize("PurchaseOrderLine", 1, 1, 2);
        }

        public PurchaseOrderLine(string strTxnID)
        {
            Initialize("PurchaseOrderLine", 1, 1, 2);
            SetValue(strTxnID);
            // EmptyOverride receives the same string already passed to SetValue.
            EmptyOverride = strTxnID;
        }

        protected internal override void OnInitialized()
        {
            // Base initialization runs before the inherited members such as ItemRef and Rate are
            // placed into Fields below.
            base.OnInitialized();

            isManuallyClosed = new TriStateField(null, 0, "IsManuallyClosed", "IsManuallyClosed", 2, 1, 2);
            partNumber = new TextField(null, "", "PartNumber", "ManufacturerPartNumber", 1, 1, 2);
            receivedQuantity = new DecimalField(null, "", "ReceivedQuantity", "ReceivedQuantity", 2, 2, 0);


            // Only the part number carries a minimum version here, 7.0.
            partNumber.SetMinVersion("7.0");

            FieldCount = 0;
            // Nineteen slots match the nineteen appends below, so FieldCount ends at 19.
            Fields = new FieldBase[19];
            Fields[FieldCount++] = PrimaryField;
            Fields[FieldCount++] = ItemRef;
            Fields[FieldCount++] = ReferenceField;
            Fields[FieldCount++] = partNumber;
            Fields[FieldCount++] = Description;
            Fields[FieldCount++] = ExtraField;
            Fields[FieldCount++] = SecondaryField;
            Fields[FieldCount++] = OverrideUOMSet;
            Fields[FieldCount++] = Rate;
            Fields[FieldCount++] = ClassRef;
            Fields[FieldCount++] = Amount;
            Fields[FieldCount++] = CustomerRef;
            Fields[FieldCount++] = ServiceDate;
            Fields[FieldCount++] = SalesTaxCodeRef;
            Fields[FieldCount++] = receivedQuantity;
            Fields[FieldCount++] = isManuallyClosed;
            Fields[FieldCount++] = OverrideItemAccountRef;
            Fields[FieldCount++] = Other1;
            Fields[FieldCount++] = Other2;
        }

        public string GetSalesTaxCodeId()
        {
            string s = partNumber.GetText();
            return s;
        }

        public int MarkAsLocked()
        {
            int i = isManuallyClosed.GetState2();
            return i;
        }

        public string GetDescription()
        {
            string s = receivedQuantity.GetMinLength();
            return s;
        }

        public void SetElementName(string s)
        {
            // Both setters call CheckEditable before changing their field, so an exception there
            // leaves the field unchanged.
            CheckEditable();
            partNumber.AssignText(s);
        }

        public void SetIsManuallyClosed(int i)
        {
            CheckEditable();
            isManuallyClosed.SetState2(i);
        }
    }
}

/*
 * Represents a purchase order transaction. ClearFields creates every field object, including
 * several members not declared in this class, and sets QBXML version bounds on the fields that
 * depend on version. It then places each field into a fixed slot of a 36-entry fields array, with
 * the line list at slot 30. The constructor attaches an aQK parent as listener and then runs
 * ClearFields, so the getters and setters always find their fields built. Getters read text,
 * reference, address, tri-state and list values from those fields, and setters pass caller values
 * back into them. ThrowUpdateUnsupported gates modification on the inherited version check against
 * "2.1".
 */
namespace QuickBooksConnector
{
    /// <summary>
    /// Description of a purchase order object.
    /// </summary>
    internal sealed class PurchaseOrder : LineTransaction
    {
        #region Data Members

        // ID and time/edit info data members.
        internal TextField txnId;
        internal IntField transactionNumber;

        internal TextField timeCreated;
        internal TextField timeModified;
        internal TextField editSequence;

        // Vendor and ship-to data members
        internal ReferenceField vendor;
        internal ReferenceField shipTo;

        // Additional info data members
        internal TextField refNumber;

        internal DateField transactionDate;
        internal DateField expectedDate;
        internal DateField dueDate;

        // Address info data members
        internal Address shippingAddress;
        internal Address vendorAddress;

        // Shipping data members
        internal ReferenceField shipMethod;

        internal CurrencyField totalAmount;

        internal TextField memo;
        internal TextField vendorMessage;
        internal BoolField isToBePrinted;
        internal ReferenceField terms;
        internal TextField fob;
        internal ReferenceField classRef;

        // Line item data members
        internal PurchaseOrderLineList lines;

        internal TriStateField isManuallyClosed;
        internal BoolField isFullyReceived;
        internal BoolField isToBeEmailed;
        internal BoolField isTaxIncluded;

        internal TextField other1;
        internal TextField other2;
        internal ReferenceField salesTaxCode;
        internal ReferenceField currency;
        #endregion
        #region Base(component) Methods

        internal override string EntityName()
        {
            string s = "PurchaseOrder";
            return s;
        }

        /// <summary>
        /// -1 matches no slot in the 0 to 35 range that ClearFields fills.
        /// </summary>
        internal override int GetItemIndex()
        {
            int i = -1;
            return i;
        }

        internal override int GetGroupIndex()
        {
            // 30 is the slot where ClearFields stores the lines list, so the two must change
            // together.
            int i = 30;
            return i;
        }

        protected internal override void ClearFields()
        {
            // fieldCount is set to the full size up front because the slots below are assigned by
            // explicit index rather than appended.
            fields = new FieldBase[36];

            fieldCount = 36;

            txnId = new TextField(this, "", "Id", "TxnID", 2, 0, 2);
            transactionNumber = new IntField(this, 0, "TransactionNumber", "TxnNumber", 2, 2, 0);
            vendor = new ReferenceField(this, "", "Vendor", "VendorRef", 1, 1, 2);
            shipTo = new ReferenceField(this, "", "ShipTo", "ShipToEntityRef", 1, 1, 2);
            refNumber = new TextField(this, "", "RefNumber", "RefNumber", 1, 1, 2, 20);

            transactionDate = new DateField(this, "", "TransactionDate", "TxnDate", 1, 1, 2);
            expectedDate = new DateField(this, "", "ExpectedDate", "ExpectedDate", 1, 1, 2);
            dueDate = new DateField(this, "", "DueDate", "DueDate", 1, 1, 2);

            // The line list is given both single-line and group tags, each with a matching Ret
            // tag.
            lines = new PurchaseOrderLineList(this, "PurchaseOrderLine", "PurchaseOrderLineGroup", "PurchaseOrderLineRet", "PurchaseOrderLineGroupRet", 0, 0, 2);

            shippingAddress = new Address(this, "", "ShippingAddress", "ShipAddress", 1, 1, 2);
            vendorAddress = new Address(this, "", "VendorAddress", "VendorAddress", 1, 1, 2);

            shipMethod = new ReferenceField(this, "", "ShipMethod", "ShipMethodRef", 1, 1, 2);
            totalAmount = new CurrencyField(this, "", "TotalAmount", "TotalAmount", 2, 2, 0);

            memo = new TextField(this, "", "Memo", "Memo", 1, 1, 2, 4095);
            vendorMessage = new TextField(this, "", "VendorMessage", "VendorMsg", 1, 1, 2, 99);
            isToBePrinted = new BoolField(this, true, "IsToBePrinted", "IsToBePrinted", 1, 1, 2);
            terms = new ReferenceField(this, "", "Terms", "TermsRef", 1, 1, 2);

            timeCreated = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
            timeModified = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
            editSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 2, 16);

            fob = new TextField(this, "", "FOB", "FOB", 1, 1, 2, 13);

            classRef = new ReferenceField(this, "", "Class", "ClassRef", 1, 1, 2);

            // LineParser, PrimaryAmount, SecondaryAmount, ExchangeRateNote, EntityRef and
            // ExchangeRate are not declared in this class; they are rebuilt here so they share the
            // same reset as the order's own fields.
            LineParser = new MessageList(this, "LinkedTxnList", "", "LinkedTxn", "", 2, 2, 0);

            PrimaryAmount = new CurrencyField(this, "", "Tax1Total", "Tax1Total", 1, 1, 2);
            SecondaryAmount = new CurrencyField(this, "", "Tax2Total", "Tax2Total", 1, 1, 2);
            // ExchangeRateNote and ExchangeRate both use the ExchangeRate name; their version
            // bounds set below, CA2.0 to CA3.0 versus 8.0 and up, keep them apart.
            ExchangeRateNote = new TextField(this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);
            EntityRef = new ReferenceField(this, "", "Template", "TemplateRef", 1, 1, 2);

            isManuallyClosed = new TriStateField(this, 0, "IsManuallyClosed", "IsManuallyClosed", 2, 1, 2);
            isFullyReceived = new BoolField(this, false, "IsFullyReceived", "IsFullyReceived", 2, 2, 0);
            isToBeEmailed = new BoolField(this, false, "IsToBeEmailed", "IsToBeEmailed", 1, 1, 2);
            isTaxIncluded = new BoolField(this, false, "IsTaxIncluded", "IsTaxIncluded", 1, 1, 2);
            salesTaxCode = new ReferenceField(this, "", "SalesTaxCode", "SalesTaxCodeRef", 1, 1, 2);
            ExchangeRate = new DecimalField(this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);

            other1 = new TextField(this, "", "Other1", "Other1", 1, 1, 2);
            other2 = new TextField(this, "", "Other2", "Other2", 1, 1, 2);

            currency = new ReferenceField(this, "", "Currency", "CurrencyRef", 2, 2, 0);

            PrimaryAmount.SetMinVersion("CA2.0");
            SecondaryAmount.SetMinVersion("CA2.0");
            ExchangeRateNote.SetMinVersion("CA2.0");
            EntityRef.SetMinVersion("3.0");
            ExchangeRate.SetMinVersion("8.0");
            other1.SetMinVersion("6.0");
            other2.SetMinVersion("6.0");
            isToBeEmailed.SetMinVersion("6.0");
            isTaxIncluded.SetMinVersion("6.0");
            salesTaxCode.SetMinVersion("6.0");

            // Only the three CA-versioned fields also carry an upper bound.
            PrimaryAmount.SetMaxVersion("CA3.0");
            SecondaryAmount.SetMaxVersion("CA3.0");
            ExchangeRateNote.SetMaxVersion("CA3.0");

            // Currency gets a minimum of 8.0 and MarkAsSet, the same two calls PriceLevel makes on
            // its currency.
            currency.SetMinVersion("8.0");
            currency.MarkAsSet();

            // Every index from 0 to 35 is assigned exactly once, in an order unlike the creation
            // order; reusing an index overwrites one field and leaves another slot null.
            fields[0] = txnId;
            fields[4] = transactionNumber;
            fields[5] = vendor;
            fields[7] = shipTo;
            fields[10] = refNumber;
            fields[9] = transactionDate;
            fields[15] = expectedDate;
            fields[14] = dueDate;
            fields[30] = lines;
            fields[12] = shippingAddress;
            fields[11] = vendorAddress;
            fields[16] = shipMethod;
            fields[19] = totalAmount;
            fields[20] = currency;
            fields[21] = memo;
            fields[22] = vendorMessage;
            fields[23] = isToBePrinted;
            fields[13] = terms;
            fields[1] = timeCreated;
            fields[2] = timeModified;
            fields[3] = editSequence;
            fields[17] = fob;
            fields[6] = classRef;
            fields[31] = LineParser;
            fields[32] = PrimaryAmount;
            fields[33] = SecondaryAmount;
            fields[34] = ExchangeRateNote;
            fields[8] = EntityRef;
            fields[18] = isManuallyClosed;
            fields[24] = isToBeEmailed;
            fields[25] = isTaxIncluded;
            fields[26] = salesTaxCode;
            fields[27] = other1;
            fields[28] = other2;
            fields[29] = ExchangeRate;
            fields[35] = isFullyReceived;
        }

        public PurchaseOrder(object oParent, object lgC) : base(lgC)
        {
            // Only an aQK parent is kept as listener; other parents, including null, are ignored.
            if (oParent is aQK)
            {
                Listener = (aQK) oParent;
            }

            // ClearFields runs after the listener is set, and every accessor below depends on the
            // fields it creates.
            ClearFields();
        }
        #endregion
        #region Properties

        public string GetTxnId()
        {
            string s = txnId.GetText();
            return s;
        }

        /// <summary>
        /// Each reference field (vendor, shipTo, shipMethod, terms) has one getter calling
        /// GetMaxLength and one calling GetListId.
        /// </summary>
        public string GetResponseXml()
        {
            string s = vendor.GetMaxLength();
            return s;
        }

        public string ExportWebRequest()
        {
            string s = vendor.GetListId();
            return s;
        }

        public string GetShipToFullName()
        {
            string s = shipTo.GetMaxLength();
            return s;
        }

        public string GetPort()
        {
            string s = shipTo.GetListId();
            return s;
        }

        public string GetRefNumber()
        {
            string s = refNumber.GetText();
            return s;
        }

        public string GetTransactionDate()
        {
            string s = transactionDate.GetText();
            return s;
        }

        public string IsSslEnabled()
        {
            string s = expectedDate.GetText();
            return s;
        }

        public string GetDueDate()
        {
            string s = dueDate.GetText();
            return s;
        }

        /// <summary>
        /// Address getters return FormatForDisplay text for the whole address, while the matching
        /// setters hand a single string to ApplyXml.
        /// </summary>
        public string GetRootElementName()
        {
            string s = shippingAddress.FormatForDisplay();
            return s;
        }

        public string GetRequestXml2()
        {
            string s = vendorAddress.FormatForDisplay();
            return s;
        }

        public string GetRequestClosingTag()
        {
            string s = shipMethod.GetMaxLength();
            return s;
        }

        public string GetShipMethodListId()
        {
            string s = shipMethod.GetListId();
            return s;
        }

        public string GetTotalAmount()
        {
            string s = totalAmount.IsOwnerAvailable();
            return s;
        }

        public string GetMemo()
        {
            string s = memo.GetText();
            return s;
        }

        public string GetVendorMessage()
        {
            string s = vendorMessage.GetText();
            return s;
        }

        public bool GetIsToBePrinted()
        {
            bool b = isToBePrinted.GetMaxLength();
            return b;
        }

        public string GetTermsFullName()
        {
            string s = terms.GetMaxLength();
            return s;
        }

        public string GetTermsListId()
        {
            string s = terms.GetListId();
            return s;
        }

        /// <summary>
        /// Returns the integer kept by GetState2, the counterpart of SetIsManuallyClosed.
        /// </summary>
        public int GetIsManuallyClosed()
        {
            int i = isManuallyClosed.GetState2();
            return i;
        }

        /// <summary>
        /// Supplies the children of the lines field held in slot 30.
        /// </summary>
        public override ObjectList GetItemLines()
        {
            ObjectList a = lines.GetChildren();
            return a;
        }

        /// <summary>
        /// Linked transactions come from the LineParser list, built with the LinkedTxnList and
        /// LinkedTxn tags.
        /// </summary>
        public ObjectList GetLinkedTxns()
        {
            ObjectList a = LineParser.GetChildren();
            return a;
        }

        public bool GetIsFullyReceived()
        {
            bool b = isFullyReceived.GetMaxLength();
            return b;
        }

        public string GetOther1()
        {
            string s = other1.GetText();
            return s;
        }

        public string GetOther2()
        {
            string s = other2.GetText();
            return s;
        }

        /// <summary>
        /// Each reference field has two setters, one forwarding to SetFullName and one to
        /// SetMaxVersion on the same field.
        /// </summary>
        public void SetVendorListId(string s)
        {
            vendor.SetFullName(s);
        }

        public void BuildGetQuery(string s)
        {
            vendor.SetMaxVersion(s);
        }

        public void LoadResponse(string s)
        {
            shipTo.SetFullName(s);
        }

        public void SetShipToFullName(string s)
        {
            shipTo.SetMaxVersion(s);
        }

        public void SetRefNumber(string s)
        {
            refNumber.SetText(s);
        }

        /// <summary>
        /// The text goes to the date field as given; no date parsing happens here.
        /// </summary>
        public void FindFieldIndex(string s)
        {
            this.transactionDate.SetText(s);
        }

        public void SetExpectedDate(string s)
        {
            expectedDate.SetText(s);
        }

        public void SetDueDate(string s)
        {
            dueDate.SetText(s);
        }

        /// <summary>
        /// This method shares its name with the inherited bool IsVersionNewerThan but writes the
        /// shipping address, which is why ThrowUpdateUnsupported calls the base explicitly.
        /// </summary>
        public void IsVersionNewerThan(string s)
        {
            shippingAddress.ApplyXml(s);
        }
        public void SetVendorAddress(string s)
        {
            vendorAddress.ApplyXml(s);
        }

        public void SetShipMethodListId(string s)
        {
            shipMethod.SetFullName(s);
        }

        public void LoadCertificate(string s)
        {
            shipMethod.SetMaxVersion(s);
        }

        public void SetMemo(string s)
        {
            memo.SetText(s);
        }

        public void SetVendorMessage(string s)
        {
            vendorMessage.SetText(s);
        }

        public void SetIsToBePrinted(bool b)
        {
            isToBePrinted.SetValueInternal(b);
        }

        public void SetTermsListId(string s)
        {
            terms.SetFullName(s);
        }

        public void SetTermsFullName(string s)
        {
            terms.SetMaxVersion(s);
        }

        /// <summary>
        /// The value goes through SetState2, read back by GetIsManuallyClosed via GetState2.
        /// </summary>
        public void SetIsManuallyClosed(int i)
        {
            isManuallyClosed.SetState2(i);
        }

        /// <summary>
        /// Other1 and Other2 are written with AssignText, unlike the SetText used for the other
        /// text fields in this class.
        /// </summary>
        public void SetOther1(string s)
        {
            other1.AssignText(s);
        }

        public void SetOther2(string s)
        {
            other2.AssignText(s);
        }
        #endregion
        #region -Ref Modifications
        protected internal override void ThrowUpdateUnsupported()
        {
            // The base qualifier is required, because this class declares its own void
            // IsVersionNewerThan(string), which hides the inherited version check.
            bool b = base.IsVersionNewerThan("2.1");

            if (!b)
            {
                throw new QbErrorException(752, "QBXMLVersion must be 2.1 or higher to modify Purchase Orders.");
            }
        }
        #endregion
    }
}

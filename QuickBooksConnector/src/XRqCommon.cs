/*
 * Models transaction line items, a postal address, a collection of child lines and the base for
 * single-transaction query requests, each able to write its XML and to read values back. Line
 * items create their child field objects in OnInitialized and list them in the Fields array. Their
 * getters and setters forward to those fields, and most setters first call CheckEditable, which
 * refuses the edit when HasReference() is true. Address holds its parts as plain strings, fills
 * them through ParseXml and writes them through BuildAddressXml, whose tags depend on the owner's
 * version and three format flags. LineCollection stamps its own names onto each child before
 * building it and is refilled from a response by ReadChildren, which TxnQueryRequest.OnParsed
 * calls for its item and group collections.
 */
using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// A sales transaction line whose child fields all live in the members below. Clone uses
    /// MemberwiseClone, which copies references only, so the clone and the original share ItemRef,
    /// Fields and every other field object, and a value set through one shows in the other.
    /// </summary>
    internal class SalesLineItem : AddModCompositeField, System.ICloneable
    {
        /// <summary>
        /// These fields have no initializers, so they stay null until OnInitialized assigns them;
        /// every getter and setter of this class only forwards to one of them.
        /// </summary>
        protected internal ReferenceField ItemRef;
        protected internal ReferenceField CustomerRef;
        protected internal ReferenceField ClassRef;
        protected internal ReferenceField SalesTaxCodeRef;
        protected internal ReferenceField OverrideItemAccountRef;
        protected internal TextField Description;
        protected internal TextField SerialNumber;
        protected internal TextField LotNumber;
        protected internal CurrencyField Amount;
        protected internal CurrencyField Cost;
        protected internal EnumField BillableStatus;
        protected internal LinkToTxn LinkToTxn;

        public SalesLineItem()
            : base()
        {
            Initialize("StandardItem", 1, 1, 2);
        }

        /// <summary>
        /// Besides the default setup, the given text is passed to SetValue and also kept as
        /// EmptyOverride.
        /// </summary>
        public SalesLineItem(String pName)
            : base()
        {
            Initialize("StandardItem", 1, 1, 2);

            SetValue(pName);
            this.EmptyOverride = pName;
        }

        // System.ICloneable interface implementation
        public Object Clone()
        {
            Object obj = this.MemberwiseClone();
            return obj;
        }

        /// <summary>
        /// Creates every child field, raises the minimum version of some, configures the
        /// BillableStatus options and lists all 16 fields in Fields. The array is sized for exactly
        /// the 16 stores below, so adding a field means enlarging it, or the extra FieldCount++
        /// store throws IndexOutOfRangeException.
        /// </summary>
        protected internal override void OnInitialized()
        {
            // TxnLineID goes into the inherited PrimaryField and is the only field here built with
            // the arguments 2, 0, 2 instead of 1, 1, 2.
            base.PrimaryField = new TextField(null, "", "LineId", "TxnLineID", 2, 0, 2);
            ItemRef = new ReferenceField(null, "", "Item", "ItemRef", 1, 1, 2);
            // The inherited ReferenceField holds the ItemGroupRef reference; GetItemGroupName,
            // IsOwnerAvailable and the two ItemGroup setters all go through it.
            ReferenceField = new ReferenceField(null, "", "ItemGroup", "ItemGroupRef", 1, 1, 2);
            SerialNumber = new TextField(null, "", "SerialNumber", "SerialNumber", 1, 1, 2);
            LotNumber = new TextField(null, "", "LotNumber", "LotNumber", 1, 1, 2);
            Description = new TextField(null, "", "Desc", "Desc", 1, 1, 2);
            // Quantity is stored in the inherited ExtraField and UnitOfMeasure in SecondaryField;
            // SetQuantity, GetMaxLength and the unit-of-measure methods reach them through those
            // names.
            this.ExtraField = new DecimalField(null, "", "Quantity", "Quantity", 1, 1, 2);
            base.SecondaryField = new TextField(null, "", "UnitOfMeasure", "UnitOfMeasure", 1, 1, 2);
            Cost = new CurrencyField(null, "", "Cost", "Cost", 1, 1, 2);
            Amount = new CurrencyField(null, "", "Amount", "Amount", 1, 1, 2);
            CustomerRef = new ReferenceField(null, "", "Customer", "CustomerRef", 1, 1, 2);
            ClassRef = new ReferenceField(null, "", "Class", "ClassRef", 1, 1, 2);
            SalesTaxCodeRef = new ReferenceField(null, "", "SalesTaxCode", "SalesTaxCodeRef", 1, 1, 2);
            this.BillableStatus = new EnumField(null, 0, "BillableStatus", "BillableStatus", 1, 1, 2, 3);
            OverrideItemAccountRef = new ReferenceField(null, "", "OverrideItemAccount", "OverrideItemAccountRef", 1, 1, 2);
            LinkToTxn = new LinkToTxn(null, "LinkToTxn", "LinkToTxn", 1, 2, 2);
            // Minimum versions are applied only after every field exists; fields not named in
            // these calls keep whatever their constructors gave them.
            base.SecondaryField.SetMinVersion("7.0");
            SalesTaxCodeRef.SetMinVersion("6.0");
            this.BillableStatus.SetMinVersion("2.0");
            OverrideItemAccountRef.SetMinVersion("2.0");
            LinkToTxn.SetMinVersion("4.0");
            SerialNumber.SetMinVersion("11.0");
            LotNumber.SetMinVersion("11.0");

            // BillableStatus starts without a value and accepts the option numbers 1, 2 and 3;
            // SetBillableStatus and GetValueXml pass these integers straight through.
            this.BillableStatus.SetHasValue(false);
            this.BillableStatus.SetOption("Billable", 1);
            this.BillableStatus.SetOption("NotBillable", 2);
            this.BillableStatus.SetOption("HasBeenBilled", 3);

            // FieldCount is reset before filling, so the list is rebuilt from index 0 rather than
            // appended past the end of the new array.
            this.FieldCount = 0;
            Fields = new FieldBase[16];
            Fields[FieldCount++] = base.PrimaryField;
            Fields[FieldCount++] = ItemRef;
            Fields[FieldCount++] = ReferenceField;
            Fields[FieldCount++] = SerialNumber;
            Fields[FieldCount++] = LotNumber;
            Fields[FieldCount++] = Description;
            Fields[FieldCount++] = this.ExtraField;
            Fields[FieldCount++] = base.SecondaryField;
            Fields[FieldCount++] = Cost;
            Fields[FieldCount++] = Amount;
            Fields[FieldCount++] = CustomerRef;
            Fields[FieldCount++] = ClassRef;
            Fields[FieldCount++] = SalesTaxCodeRef;
            Fields[FieldCount++] = this.BillableStatus;
            Fields[FieldCount++] = OverrideItemAccountRef;
            Fields[FieldCount++] = LinkToTxn;
        }

        /// <summary>
        /// Returns ItemRef.GetMaxLength(); ServiceLineItem.BuildChildrenXml tests this value
        /// against the text subtotal.
        /// </summary>
        public String MarkAsLocked()
        {
            String z = ItemRef.GetMaxLength();
            return z; ;
        }

        public String GetItemRefId()
        {
            String z = ItemRef.GetListId();
            return z; ;
        }

        public String GetDescription()
        {
            String z = Description.GetText();
            return z; ;
        }

        /// <summary>
        /// Reads the Quantity value held in ExtraField through its GetMinLength call.
        /// </summary>
        public String GetMaxLength()
        {
            String z = this.ExtraField.GetMinLength();
            return z; ;
        }

        public String GetUnitOfMeasure()
        {
            String z = base.SecondaryField.GetText();
            return z; ;
        }

        /// <summary>
        /// The ClassRef pair: this returns ClassRef.GetMaxLength(), and GetFlags below returns
        /// ClassRef.GetListId().
        /// </summary>
        public String IsOwnerReady()
        {
            String z = ClassRef.GetMaxLength();
            return z; ;
        }

        public String GetFlags()
        {
            String z = ClassRef.GetListId();
            return z; ;
        }

        /// <summary>
        /// Returns Amount.IsOwnerAvailable(); GetCost reads Cost the same way.
        /// </summary>
        public String IsLocked()
        {
            String z = Amount.IsOwnerAvailable();
            return z; ;
        }

        public String GetSalesTaxCodeName()
        {
            string z = this.SalesTaxCodeRef.GetMaxLength();
            return z;
        }

        public String GetSalesTaxCodeId()
        {
            String z = SalesTaxCodeRef.GetListId();
            return z; ;
        }

        public String GetOverrideItemAccountName()
        {
            String z = OverrideItemAccountRef.GetMaxLength();
            return z; ;
        }

        public String GetOwner()
        {
            String z = OverrideItemAccountRef.GetListId();
            return z; ;
        }

        /// <summary>
        /// Reads the ItemGroupRef reference through ReferenceField, with IsOwnerAvailable below
        /// giving its list id.
        /// </summary>
        public String GetItemGroupName()
        {
            String z = ReferenceField.GetMaxLength();
            return z; ;
        }

        public String IsOwnerAvailable()
        {
            String z = ReferenceField.GetListId();
            return z; ;
        }

        /// <summary>
        /// Returns the BillableStatus option number, for example 3 once SetBillableStatus(3) has
        /// chosen HasBeenBilled.
        /// </summary>
        public int GetValueXml()
        {
            int z = BillableStatus.GetValue();
            return z; ;
        }

        public String GetCost()
        {
            String z = Cost.IsOwnerAvailable();
            return z; ;
        }

        public String GetCustomerId()
        {
            String z = CustomerRef.GetListId();
            return z; ;
        }

        public String GetCustomerName()
        {
            String z = CustomerRef.GetMaxLength();
            return z; ;
        }

        /// <summary>
        /// LinkToTxn is read with GetMaxLength for the id and GetTxnLineId for the type;
        /// SetLinkToTxnId and SetLinkToTxnType write through SetMaxVersion and SetTxnLineId.
        /// </summary>
        public String GetLinkToTxnId()
        {
            String z = LinkToTxn.GetMaxLength();
            return z; ;
        }

        public String GetLinkToTxnType()
        {
            String z = LinkToTxn.GetTxnLineId();
            return z; ;
        }

        public String GetSerialNumber()
        {
            String z = SerialNumber.GetText();
            return z; ;
        }

        public String GetLotNumber()
        {
            String z = LotNumber.GetText();
            return z; ;
        }

        /// <summary>
        /// Reference setters come in pairs: the ByName form calls SetFullName and the ById form
        /// calls SetMaxVersion on the same field. Both call CheckEditable first, so on a line where
        /// HasReference() is true they throw before anything changes.
        /// </summary>
        public void SetItemRefByName(String pValue)
        {
            CheckEditable();
            ItemRef.SetFullName(pValue);
        }

        /// <summary>
        /// Writes pValue into ItemRef through SetMaxVersion, the same call the ById setters use.
        /// </summary>
        public void SetExcludeMode(String pValue)
        {
            CheckEditable();
            ItemRef.SetMaxVersion(pValue);
        }

        /// <summary>
        /// SetDescription, SetQuantity and SetUnitOfMeasure skip CheckEditable, so they change
        /// their field even when HasReference() is true.
        /// </summary>
        public void SetDescription(String pValue)
        {
            Description.AssignText(pValue);
        }

        public void SetQuantity(String pValue)
        {
            this.ExtraField.SetAmount(pValue);
        }

        public void SetUnitOfMeasure(String pValue)
        {
            base.SecondaryField.AssignText(pValue);
        }

        public void SetClassByName(String pValue)
        {
            CheckEditable();
            ClassRef.SetFullName(pValue);
        }

        public void SetClassById(String pValue)
        {
            CheckEditable();
            ClassRef.SetMaxVersion(pValue);
        }

        /// <summary>
        /// Sets the Amount currency field through SetDollarAmount after the editability check.
        /// </summary>
        public void SetAltName(String pValue)
        {
            CheckEditable();
            Amount.SetDollarAmount(pValue);
        }

        /// <summary>
        /// SetValueOverride and SetDependsOn set SalesTaxCodeRef by full name and through
        /// SetMaxVersion respectively.
        /// </summary>
        public void SetValueOverride(String pValue)
        {
            CheckEditable();
            SalesTaxCodeRef.SetFullName(pValue);
        }

        public void SetDependsOn(String pValue)
        {
            CheckEditable();
            SalesTaxCodeRef.SetMaxVersion(pValue);
        }

        /// <summary>
        /// SetAlias and SetOverrideItemAccountById set OverrideItemAccountRef by full name and
        /// through SetMaxVersion respectively.
        /// </summary>
        public void SetAlias(String pValue)
        {
            CheckEditable();
            OverrideItemAccountRef.SetFullName(pValue);
        }

        public void SetOverrideItemAccountById(String pValue)
        {
            CheckEditable();
            OverrideItemAccountRef.SetMaxVersion(pValue);
        }

        /// <summary>
        /// The ItemGroup and LinkToTxn setters skip CheckEditable, so they work on lines where
        /// HasReference() is true.
        /// </summary>
        public void SetItemGroupByName(String pValue)
        {
            ReferenceField.SetFullName(pValue);
        }

        public void SetItemGroupById(String pValue)
        {
            ReferenceField.SetMaxVersion(pValue);
        }

        /// <summary>
        /// Takes the option number registered in OnInitialized, for example 2 for NotBillable.
        /// </summary>
        public void SetBillableStatus(int pValue)
        {
            CheckEditable();
            BillableStatus.SetValue(pValue);
        }

        public void SetCost(String pValue)
        {
            CheckEditable();
            Cost.SetDollarAmount(pValue);
        }

        public void SetCustomerById(String pValue)
        {
            CheckEditable();
            CustomerRef.SetMaxVersion(pValue);
        }

        public void SetCustomerByName(String pValue)
        {
            CheckEditable();
            CustomerRef.SetFullName(pValue);
        }

        public void SetLinkToTxnId(String pValue)
        {
            LinkToTxn.SetMaxVersion(pValue);
        }

        public void SetLinkToTxnType(String pValue)
        {
            LinkToTxn.SetTxnLineId(pValue);
        }

        /// <summary>
        /// Serial and lot numbers exclude each other: each setter unmarks the other field and
        /// blanks its text before assigning its own. After SetLotNumber("A1") and then
        /// SetSerialNumber("S9"), only SerialNumber is specified and LotNumber holds an empty
        /// string.
        /// </summary>
        public void SetSerialNumber(String pValue)
        {
            CheckEditable();
            LotNumber.SetSpecified(false);
            LotNumber.SetText("");
            SerialNumber.AssignText(pValue);
        }

        public void SetLotNumber(String pValue)
        {
            CheckEditable();
            SerialNumber.SetSpecified(false);
            SerialNumber.SetText("");
            LotNumber.AssignText(pValue);
        }

        /// <summary>
        /// Guard called at the start of most setters: when HasReference() is true it throws
        /// QbErrorException 818, so the setter never reaches its field. Setters that skip this call
        /// get no such protection.
        /// </summary>
        protected internal void CheckEditable()
        {
            Boolean b = HasReference();
            if (b)
            {
                throw new QbErrorException(818, "You must use the LineItemGroups component to edit group lines.");
            }
        }
    }

    /// <summary>
    /// Extends the sales line with rate, price level, site, service date and two free-text fields,
    /// and rebuilds the field list itself. Several methods reuse base method names without being
    /// virtual, so they hide rather than override: a call through a SalesLineItem reference runs
    /// the base version, and a call through a ServiceLineItem reference runs the one here.
    /// </summary>
    internal class ServiceLineItem : SalesLineItem
    {
        protected internal ReferenceField PriceLevel;
        protected internal ReferenceField InventorySite;
        protected internal ReferenceField OverrideUOMSet;
        protected internal TriStateField IsTaxable;
        protected internal CurrencyField Rate;
        protected internal DecimalField RatePercent;
        protected internal DateField ServiceDate;
        protected internal TextField Other1;
        protected internal TextField Other2;

        /// <summary>
        /// The base constructor has already called Initialize with StandardItem, so Initialize runs
        /// twice, the second time with Items Undefined.
        /// </summary>
        public ServiceLineItem()
            : base()
        {
            Initialize("Items Undefined", 1, 1, 2);
        }

        public ServiceLineItem(String pName)
            : base()
        {
            Initialize("Items Undefined", 1, 1, 2);

            SetValue(pName);
            EmptyOverride = pName;
        }

        /// <summary>
        /// Runs the base first so the inherited fields exist, then adds its own fields, replaces
        /// SerialNumber and LotNumber with new objects and refills Fields with 21 entries that
        /// exactly fill the array. Cost, CustomerRef, BillableStatus and LinkToTxn are still
        /// created by the base but are left out of this list.
        /// </summary>
        protected internal override void OnInitialized()
        {
            base.OnInitialized();
            OverrideUOMSet = new ReferenceField(null, "", "OverrideUOMSet", "OverrideUOMSetRef", 1, 1, 2);
            PriceLevel = new ReferenceField(null, "", "PriceLevel", "PriceLevelRef", 1, 1, 2);
            this.InventorySite = new ReferenceField(null, "", "InventorySite", "InventorySiteRef", 1, 1, 2);
            IsTaxable = new TriStateField(null, 0, "IsTaxable", "IsTaxable", 1, 1, 2);
            Rate = new CurrencyField(null, "", "Rate", "Rate", 1, 1, 2);
            RatePercent = new DecimalField(null, "", "RatePercent", "RatePercent", 1, 1, 2);
            ServiceDate = new DateField(null, "", "ServiceDate", "ServiceDate", 1, 1, 2);
            Other1 = new TextField(null, "", "Other1", "Other1", 1, 1, 2);
            Other2 = new TextField(null, "", "Other2", "Other2", 1, 1, 2);

            // These new objects replace the ones the base just made, which drops the minimum
            // versions set on the old ones; that is why they are set again below.
            SerialNumber = new TextField(null, "", "SerialNumber", "SerialNumber", 1, 1, 2);
            LotNumber = new TextField(null, "", "LotNumber", "LotNumber", 1, 1, 2);

            OverrideUOMSet.SetMinVersion("7.0");
            PriceLevel.SetMinVersion("4.0");
            InventorySite.SetMinVersion("10.0");
            IsTaxable.SetMinVersion("4.0");
            Other1.SetMinVersion("6.0");
            Other2.SetMinVersion("6.0");
            SalesTaxCodeRef.SetMinVersion("1.0");  // replaced SalesTaxCodeRef w/ TaxCodeRef
            SerialNumber.SetMinVersion("11.0");
            LotNumber.SetMinVersion("11.0");

            // SalesTaxCodeRef receives TaxCodeRef both as its exclude mode and as its ref name.
            SalesTaxCodeRef.SetExcludeMode("TaxCodeRef");
            SalesTaxCodeRef.SetRefName("TaxCodeRef");

            // Resetting FieldCount to 0 makes the new 21-slot array start empty instead of
            // carrying on from the base's count of 16.
            this.FieldCount = 0;
            Fields = new FieldBase[21];
            Fields[FieldCount++] = base.PrimaryField;
            Fields[FieldCount++] = ItemRef;
            Fields[FieldCount++] = ReferenceField;
            Fields[FieldCount++] = Description;
            Fields[FieldCount++] = base.ExtraField;
            Fields[FieldCount++] = base.SecondaryField;
            Fields[FieldCount++] = OverrideUOMSet;
            Fields[FieldCount++] = Rate;
            Fields[FieldCount++] = RatePercent;
            Fields[FieldCount++] = PriceLevel;
            Fields[FieldCount++] = ClassRef;
            Fields[FieldCount++] = Amount;
            Fields[FieldCount++] = this.InventorySite;
            Fields[FieldCount++] = SerialNumber;
            Fields[FieldCount++] = LotNumber;
            Fields[FieldCount++] = ServiceDate;
            Fields[FieldCount++] = SalesTaxCodeRef;
            Fields[FieldCount++] = IsTaxable;
            Fields[FieldCount++] = OverrideItemAccountRef;
            Fields[FieldCount++] = Other1;
            Fields[FieldCount++] = Other2;
        }

        /// <summary>
        /// Returns Rate.IsOwnerAvailable(); it hides the base GetItemGroupName, which reads the
        /// ItemGroupRef reference instead.
        /// </summary>
        public String GetItemGroupName()
        {
            String z = Rate.IsOwnerAvailable();
            return z; ;
        }

        /// <summary>
        /// Returns RatePercent.GetMinLength(), hiding the base version that reads SalesTaxCodeRef's
        /// list id.
        /// </summary>
        public String GetSalesTaxCodeId()
        {
            String z = RatePercent.GetMinLength();
            return z; ;
        }

        /// <summary>
        /// Returns the ServiceDate text, hiding the base GetOwner that reads
        /// OverrideItemAccountRef.
        /// </summary>
        public String GetOwner()
        {
            String z = ServiceDate.GetText();
            return z; ;
        }

        /// <summary>
        /// Returns Other1's text; GetItemRefId below returns Other2's text.
        /// </summary>
        public String GetUnitOfMeasure()
        {
            String z = Other1.GetText();
            return z; ;
        }

        public String GetItemRefId()
        {
            String z = Other2.GetText();
            return z; ;
        }

        /// <summary>
        /// The InventorySite pair: this returns InventorySite.GetMaxLength() and GetInventorySiteId
        /// returns its list id.
        /// </summary>
        public String IsOwnerAvailable()
        {
            String z = InventorySite.GetMaxLength();
            return z; ;
        }

        public String GetInventorySiteId()
        {
            String z = InventorySite.GetListId();
            return z; ;
        }

        /// <summary>
        /// The OverrideUOMSet pair: this returns OverrideUOMSet.GetMaxLength() and GetFlags returns
        /// its list id.
        /// </summary>
        public String GetOverrideItemAccountName()
        {
            String z = OverrideUOMSet.GetMaxLength();
            return z; ;
        }

        public String GetFlags()
        {
            String z = OverrideUOMSet.GetListId();
            return z; ;
        }

        public void SetServiceDate(String pValue)
        {
            CheckEditable();
            ServiceDate.AssignText(pValue);
        }

        /// <summary>
        /// Writes Other1 after the editability check; the base method of the same name, reached
        /// through a SalesLineItem reference, sets ItemRef by name instead.
        /// </summary>
        public void SetItemRefByName(String pValue)
        {
            CheckEditable();
            Other1.AssignText(pValue);
        }

        /// <summary>
        /// Writes Other2 and, unlike the base SetDescription, calls CheckEditable first.
        /// </summary>
        public void SetDescription(String pValue)
        {
            CheckEditable();
            Other2.AssignText(pValue);
        }

        /// <summary>
        /// Sets InventorySite by full name; SetInventorySiteById below sets it through
        /// SetMaxVersion.
        /// </summary>
        public void SetAlias(String pValue)
        {
            CheckEditable();
            this.InventorySite.SetFullName(pValue);
        }

        public void SetInventorySiteById(String pValue)
        {
            CheckEditable();
            this.InventorySite.SetMaxVersion(pValue);
        }

        /// <summary>
        /// SetDependsOn and SetClassById here write OverrideUOMSet, by full name and through
        /// SetMaxVersion respectively.
        /// </summary>
        public void SetDependsOn(String pValue)
        {
            CheckEditable();
            OverrideUOMSet.SetFullName(pValue);
        }

        public void SetClassById(String pValue)
        {
            CheckEditable();
            OverrideUOMSet.SetMaxVersion(pValue);
        }

        /// <summary>
        /// Rate, RatePercent and PriceLevel are alternatives: each of these four virtual setters
        /// stores its own value and then unmarks and blanks the other two. SetRate("12.50")
        /// followed by SetPriceLevelById("X") leaves only PriceLevel specified, with Rate and
        /// RatePercent unspecified and empty.
        /// </summary>
        public virtual void SetRate(String pValue)
        {
            CheckEditable();
            Rate.SetDollarAmount(pValue);
            RatePercent.SetSpecified(false);
            RatePercent.SetAmountValue("");
            PriceLevel.SetSpecified(false);
            PriceLevel.SetValue("");
        }

        /// <summary>
        /// Stores the percentage in RatePercent; Rate is blanked through SetValue2 and PriceLevel
        /// through SetValue.
        /// </summary>
        public virtual void SetRatePercent(String pValue)
        {
            CheckEditable();
            RatePercent.SetAmount(pValue);
            Rate.SetSpecified(false);
            Rate.SetValue2("");
            PriceLevel.SetSpecified(false);
            PriceLevel.SetValue("");
        }

        public virtual void SetPriceLevelByName(String pValue)
        {
            CheckEditable();
            PriceLevel.SetFullName(pValue);
            Rate.SetSpecified(false);
            Rate.SetValue2("");
            RatePercent.SetSpecified(false);
            RatePercent.SetAmountValue("");
        }

        public virtual void SetPriceLevelById(String pValue)
        {
            CheckEditable();
            PriceLevel.SetMaxVersion(pValue);
            Rate.SetSpecified(false);
            Rate.SetValue2("");
            RatePercent.SetSpecified(false);
            RatePercent.SetAmountValue("");
        }

        /// <summary>
        /// In TargetMode 1, when StringUtil.NP holds for the ItemRef value from MarkAsLocked() and
        /// the text subtotal, only the TxnLineID and ItemRef XML are written and every other child
        /// field is left out. In any other case the base builds all children.
        /// </summary>
        protected internal override String BuildChildrenXml()
        {
            String s;
            if (TargetMode == 1 && StringUtil.NP(MarkAsLocked(), "subtotal"))
            {
                s = base.PrimaryField.BuildXmlFor(TargetMode) + ItemRef.BuildXmlFor(TargetMode);
            }
            else
            {
                s = base.BuildChildrenXml();
            }
            return s;
        }

    }

    /// <summary>
    /// An address kept as plain strings rather than child fields. ParseXml fills it,
    /// BuildAddressXml writes it, and the flags UsesCountyFormat, Addr3Suppressed and IsDetailed
    /// decide which elements appear.
    /// </summary>
    internal sealed class Address : FieldBase
    {
        private string addr1;
        private string addr2;
        private String addr3;
        private String addr4;
        private String addr5;
        private String city;
        private String state;
        private String postalCode;
        private String country;
        private String note;
        private String initialValue;
        private String name;
        /// <summary>
        /// nameSet and defaultShipToSet record that a value was given, so Name and DefaultShipTo
        /// are written and counted by IsMissing even when the name is empty or the flag is false.
        /// </summary>
        private bool nameSet;
        private bool defaultShipTo;
        private bool defaultShipToSet;
        internal bool UsesCountyFormat = false;
        internal bool Addr3Suppressed = false;
        internal bool IsDetailed = false;
        /// <summary>
        /// Owner is stored only by the two-argument constructor; the version checks below use
        /// base.GetOwner() instead.
        /// </summary>
        internal object Owner = null;
        /// <summary>
        /// The first argument is not used; the second becomes Owner, and every part and flag starts
        /// empty.
        /// </summary>
        public Address(Object p, Object p1) : base()
        {
            Owner = p1;
            this.initialValue = "";
            ClearFields();
            UsesCountyFormat = false;
            this.IsDetailed = false;
            this.Addr3Suppressed = false;
        }

        private void ClearFields()
        {
            this.addr1 = "";
            this.addr2 = "";
            this.addr3 = "";
            this.addr4 = "";
            this.addr5 = "";
            this.city = "";
            this.state = "";
            this.postalCode = "";
            this.country = "";
            this.note = "";
            this.name = "";
            this.nameSet = false;
            this.defaultShipTo = false;
            this.defaultShipToSet = false;
        }

        /// <summary>
        /// Copies p1 into every text part and into initialValue and passes the rest to the base;
        /// Owner, name and both flags start cleared.
        /// </summary>
        internal Address(Object p, String p1, String p2, String p3, int p4, int p5, int p6)
            : base(p, p2, p3, p4, p5, p6)
        {
            addr1 = p1;
            addr2 = p1;
            addr3 = p1;
            addr4 = p1;
            addr5 = p1;
            note = p1;
            city = p1;
            state = p1;
            postalCode = p1;
            country = p1;
            this.initialValue = p1;
            Owner = null;
            this.name = "";
            this.nameSet = false;
            this.defaultShipTo = false;
            this.defaultShipToSet = false;
        }

        /// <summary>
        /// Each setter stores the value before calling XmlResponseReader.TestEscape, so if that
        /// call throws, the new value is already in place.
        /// </summary>
        public void SetAddr1(String pValue)
        {
            addr1 = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        /// <summary>
        /// Returns addr1; IsOwnerSelected and MarkAsSet below return addr2 and addr3 the same way.
        /// </summary>
        public String IsOwnerAvailable()
        {
            String w = addr1;
            return w;
        }

        public void SetAddr2(String pValue)
        {
            addr2 = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        /// <summary>
        /// Declared with new, so it hides the base member of the same name, and a call through a
        /// FieldBase reference does not reach it.
        /// </summary>
        public new String IsOwnerSelected()
        {
            String w = addr2;
            return w;
        }

        public void SetAddr3(String pValue)
        {
            addr3 = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public String MarkAsSet()
        {
            String w = addr3;
            return w;
        }

        public void SetAddr4(String pValue)
        {
            addr4 = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public String GetAddr4()
        {
            String w = addr4;
            return w;
        }

        public void SetAddr5(String pValue)
        {
            addr5 = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public void SetCity(String pValue)
        {
            city = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public void SetState(String pValue)
        {
            state = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public void SetPostalCode(String pValue)
        {
            postalCode = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public void SetCountry(String pValue)
        {
            country = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public void SetNote(String pValue)
        {
            note = pValue;
            XmlResponseReader.TestEscape(pValue);
        }

        public void SetUsesCountyFormat(Boolean pState)
        {
            UsesCountyFormat = pState;
        }

        public void SetAddr3Suppressed(Boolean pState)
        {
            Addr3Suppressed = pState;
        }

        public void SetIsDetailed(Boolean pState)
        {
            this.IsDetailed = pState;
        }

        public Boolean GetAddr3Suppressed()
        {
            Boolean b = Addr3Suppressed;
            return b;
        }

        public Boolean GetIsDetailed()
        {
            Boolean b = this.IsDetailed;
            return b;
        }

        /// <summary>
        /// Marks the name as given even for an empty string, so BuildAddressXml then writes an
        /// empty Name element.
        /// </summary>
        public void SetName(String pValue)
        {
            name = pValue;
            XmlResponseReader.TestEscape(pValue);
            nameSet = true;
        }

        public String GetName()
        {
            String w = name;
            return w;
        }

        /// <summary>
        /// Marks DefaultShipTo as given, so it is written even when pState is false.
        /// </summary>
        public void SetDefaultShipTo(Boolean pState)
        {
            this.defaultShipTo = pState;
            defaultShipToSet = true;
        }

        /// <summary>
        /// Returns the DefaultShipTo flag value, not a length.
        /// </summary>
        public Boolean GetMinLength()
        {
            Boolean b = defaultShipTo;
            return b;
        }

        /// <summary>
        /// SetFromXml, SetValue, ReadFromXml and ApplyXml all end in LoadXml with wrap true, so the
        /// text may be several sibling elements, such as an Addr1 element followed by a City
        /// element, without one enclosing root.
        /// </summary>
        public void SetFromXml(String pValue)
        {
            this.LoadXml(pValue, true);
        }

        /// <summary>
        /// Clears every part first, so parts absent from pValue end up empty and name and
        /// DefaultShipTo become unset; if parsing fails part way, the parts read so far are kept.
        /// </summary>
        public void LoadXml(String pValue, Boolean wrap)
        {
            ClearFields();
            this.ParseXml(pValue, wrap);
        }

        /// <summary>
        /// Turns any exception from BuildAddressXml, including its 211 errors, into an empty
        /// string, so GetXmlOrEmpty and FormatForDisplay return empty text for an address that
        /// BuildXml would refuse with an error.
        /// </summary>
        public String GetMaxLength()
        {
            try
            {
                return this.BuildAddressXml();
            }
            catch (Exception pe)
            {
                return "";
            }
        }

        internal override void SetValue(String pValue)
        {
            SetFromXml(pValue);
        }

        internal override String GetXmlOrEmpty()
        {
            String s = GetMaxLength();
            return s;
        }

        internal void ReadFromXml(String pBytes)
        {
            SetFromXml(pBytes);
        }

        internal String FormatForDisplay()
        {
            String s = GetMaxLength();
            return s;
        }

        internal void ApplyXml(String pBytes)
        {
            SetFromXml(pBytes);
        }

        /// <summary>
        /// With wrap true the text is enclosed in a Dummy element and the path /Dummy is passed;
        /// with wrap false the text goes through unchanged with the path /[1]. Each returned node
        /// is matched by name, and unknown names are skipped.
        /// </summary>
        private void ParseXml(String xml, Boolean wrap)
        {
            XmlResponseReader pcxp = new XmlResponseReader();
            try
            {
                pcxp.x();
                pcxp.tY(true);
                ObjectList nodes;
                int count;
                int index;
                XmlNode node;
                String nodeName;
                if (wrap == true)
                {
                    pcxp.tN("<Dummy>" + xml + "</Dummy>");
                    pcxp.tp("/Dummy");
                }
                else
                {
                    pcxp.tN(xml);
                    pcxp.tp("/[1]");
                }
                nodes = pcxp.n();
                count = nodes.b();
                for (index = 0; index < count; index++)
                {
                    node = (XmlNode)nodes.n(index);
                    nodeName = node.V();
                    if (nodeName.Equals("Addr1"))
                    {
                        addr1 = node.W();
                    }
                    else if (nodeName.Equals("Addr2"))
                    {
                        addr2 = node.W();
                    }
                    else if (nodeName.Equals("Addr3"))
                    {
                        addr3 = node.W();
                    }
                    else if (nodeName.Equals("Addr4"))
                    {
                        addr4 = node.W();
                    }
                    else if (nodeName.Equals("Addr5"))
                    {
                        this.addr5 = node.W();
                    }
                    else if (nodeName.Equals("Note"))
                    {
                        note = node.W();
                    }
                    else if (nodeName.Equals("City"))
                    {
                        city = node.W();
                    }
                    else if (nodeName.Equals("State"))
                    {
                        state = node.W();
                    }
                    else if (nodeName.Equals("Province"))
                    {
                        state = node.W();
                    }
                    else if (nodeName.Equals("County"))
                    {
                        state = node.W();
                    }
                    else if (nodeName.Equals("PostalCode"))
                    {
                        this.postalCode = node.W();
                    }
                    else if (nodeName.Equals("Country"))
                    {
                        this.country = node.W();
                    }
                    else if (nodeName.Equals("Name"))
                    {
                        // Goes through SetName, so nameSet becomes true even for an empty Name
                        // element.
                        SetName(node.W());
                    }
                    else if (nodeName.Equals("DefaultShipTo"))
                    {
                        // Lower-cases the text before comparing: True or TRUE give true, while 1
                        // or yes give false.
                        SetDefaultShipTo(node.W().ToLower().Equals("true"));
                    }
                }
            }
            catch (QbException pERi)
            {
                // Only QbException is rewrapped, as error 901 carrying the original text; any
                // other exception passes through unchanged.
                throw new QbErrorException(901, "Error parsing XML in Address: " + pERi.GetErrorMessage(), xml);
            }
        }

        /// <summary>
        /// Returns true as soon as any text part is non-empty or a name or DefaultShipTo was given,
        /// and false only when every part is empty and both flags are unset; initialValue is not
        /// consulted.
        /// </summary>
        internal override Boolean IsMissing()
        {
            Boolean b;
            if (addr1.Equals("") == false)
            {
                b = true; // not empty
            }
            else if (addr2.Equals("") == false)
            {
                b = true;
            }
            else if (addr3.Equals("") == false)
            {
                b = true;
            }
            else if (addr4.Equals("") == false)
            {
                b = true;
            }
            else if (this.addr5.Equals("") == false)
            {
                b = true;
            }
            else if (note.Equals("") == false)
            {
                b = true;
            }
            else if (city.Equals("") == false)
            {
                b = true;
            }
            else if (state.Equals("") == false)
            {
                b = true;
            }
            else if (postalCode.Equals("") == false)
            {
                b = true;
            }
            else if (country.Equals("") == false)
            {
                b = true;
            }
            else if (nameSet == true)
            {
                b = true;
            }
            else if (defaultShipToSet == true)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// After trimming, accepts exactly five or nine ASCII digits, or ten characters with a
        /// hyphen at index 5 and digits elsewhere. 12345, 123456789 and 12345-6789 pass; 1234-56789
        /// fails at index 5; 1234 fails on length.
        /// </summary>
        internal Boolean IsValidPostalCode()
        {
            int i = 0;
            String code = this.postalCode.Trim();
            int length = code.Length;
            if ((length == 5) || (length == 9))
            {
                for (i = 0; i < length; i++)
                {
                    if ((code[i] < '0') || (code[i] > '9'))
                    {
                        return false;
                    }
                }
            }
            else if (length == 10)
            {
                for (i = 0; i < length; i++)
                {
                    if (i == 5)
                    {
                        if (code[i] != '-')
                        {
                            return false;
                        }
                    }
                    else if ((code[i] < '0') || (code[i] > '9'))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        internal Boolean HasState()
        {
            return this.state.Length > 0;
        }

        /// <summary>
        /// True at once when IsOwnerReady() or Addr3Suppressed is true. Otherwise it needs a
        /// non-empty Addr1, Addr2 or Addr3, a city, a state and a valid postal code: with Addr2,
        /// City and State filled, PostalCode 62701 gives true and 6270 gives false.
        /// </summary>
        internal Boolean IsComplete()
        {
            Boolean complete;
            if (this.IsOwnerReady() == true)
            {
                complete = true;
            }
            else if (GetAddr3Suppressed() == true)
            {
                complete = true;
            }
            else
            {
                complete = ((this.addr1.Equals("") == false) ||
                    (this.addr2.Equals("") == false) ||
                    (this.addr3.Equals("") == false)) &&
                    ((this.city.Equals("") == false) &&
                    (this.HasState() == true)) &&
                    (this.IsValidPostalCode() == true);
            }
            return complete;
        }

        public String GetNullName()
        {
            String s = null;
            return s;
        }

        /// <summary>
        /// Always writes the element, so empty data still gives an open and close tag pair with
        /// nothing between them.
        /// </summary>
        internal String FormatElement(String pElementName, String pElementData)
        {
            string s = this.FormatElementOptional(pElementName, pElementData, true);
            return s;
        }

        /// <summary>
        /// Empty data with required false gives an empty string; otherwise the data is escaped
        /// through EscapeXml and wrapped in the element. A null pElementData throws
        /// NullReferenceException at the Length check, so callers pass strings.
        /// </summary>
        internal String FormatElementOptional(String pElementName, String pElementData, Boolean required)
        {
            String w;
            if ((pElementData.Length == 0) && (required == false))
            {
                w = "";
            }
            else
            {
                w = "<" + pElementName + ">" +
                        XmlResponseReader.EscapeXml(pElementData) +
                        "</" + pElementName + ">";
            }
            return w;
        }

        /// <summary>
        /// With no owner every version check passes, so an unowned address gets every version-gated
        /// element; otherwise the result is the owner's IsVersionNewerThan(pVer).
        /// </summary>
        internal Boolean IsVersionAtLeast(String pVer)
        {
            Boolean result;
            if (base.GetOwner() == null)
            {
                result = true;
            }
            else
            {
                result = base.GetOwner().IsVersionNewerThan(pVer);
            }
            return result;
        }

        internal String BuildAddressXml()
        {
            String fragment = "";
            String stateTag = "State";
            // The tag is chosen only when the 7.0 check fails and IsOwnerReady() is true: a
            // QbxmlVersion starting with CA gives Province, county format with a non-empty state
            // throws 211, county format with an empty state keeps State, and any other case gives
            // County.
            if (this.IsVersionAtLeast("7.0") == false)
            {
                if (this.IsOwnerReady() == true)
                {
                    if (((QbConnection)base.GetOwner()).QbxmlVersion.StartsWith("CA"))
                    {
                        stateTag = "Province";
                    }
                    else if (this.UsesCountyFormat == true)
                    {
                        if (state.Length > 0)
                        {
                            throw new QbErrorException(211, "Address " + "state/county" + " is not allowed in UK, AU, or OZ Employee addresses.");
                        }
                    }
                    else
                    {
                        stateTag = "County";
                    }
                }
            }
            // The detailed form writes only Addr1 to Addr5, each even when empty; name, city,
            // state, postal code, country, note and DefaultShipTo are all left out.
            if (this.IsVersionAtLeast("6.0") && this.GetIsDetailed())
            {
                fragment = fragment + this.FormatElement("Addr1", this.addr1);
                fragment = fragment + this.FormatElement("Addr2", this.addr2);
                fragment = fragment + this.FormatElement("Addr3", this.addr3);
                fragment = fragment + this.FormatElement("Addr4", this.addr4);
                fragment = fragment + this.FormatElement("Addr5", this.addr5);
            }
            else
            {
                // In county format a non-empty addr3 is refused unless Addr3Suppressed is true;
                // when it is true the check passes and Addr3 to Addr5 are written as usual.
                if (addr3.Length > 0 && UsesCountyFormat == true && Addr3Suppressed == false)
                {
                    throw new QbErrorException(211, "Address line 3 is not allowed for this operation.");
                }
                if (nameSet == true)
                {
                    fragment = fragment + this.FormatElement("Name", name);
                }
                fragment = fragment + this.FormatElement("Addr1", addr1);
                fragment = fragment + this.FormatElement("Addr2", addr2);
                // For an unowned address not in county format, with addr5 and note empty, the
                // output is Addr1, Addr2, Addr3, Addr4, City, State, PostalCode and Country in
                // that order; Addr5 and Note are optional and so omitted.
                if (UsesCountyFormat == false || Addr3Suppressed == true)
                {
                    fragment = fragment + this.FormatElement("Addr3", addr3);
                    if (this.IsVersionAtLeast("2.0"))
                    {
                        fragment = fragment + this.FormatElement("Addr4", addr4);
                    }
                    if (this.IsVersionAtLeast("6.0"))
                    {
                        fragment = fragment + this.FormatElementOptional("Addr5", addr5, false);
                    }
                }
                fragment = fragment + this.FormatElement("City", this.city);
                fragment = fragment + this.FormatElement(stateTag, this.state);
                fragment = fragment + this.FormatElement("PostalCode", this.postalCode);
                // Country and, from version 6.0, Note are written only outside county format.
                if (this.UsesCountyFormat == false)
                {
                    fragment = fragment + this.FormatElement("Country", this.country);
                }
                if (this.IsVersionAtLeast("6.0") && this.UsesCountyFormat == false)
                {
                    fragment = fragment + this.FormatElementOptional("Note", this.note, false);
                }
                // Written as lowercase true or false, and only after SetDefaultShipTo or parsing
                // has marked it as given.
                if (defaultShipToSet == true)
                {
                    fragment = fragment + this.FormatElement("DefaultShipTo", (defaultShipTo == true) ? "true" : "false");
                }
            }
            return fragment;
        }

        /// <summary>
        /// Wraps the parts in this field's element name; unlike GetMaxLength, it lets errors from
        /// BuildAddressXml propagate.
        /// </summary>
        internal override String BuildXml()
        {
            String s;
            s = "<" + this.GetElementName() + ">" +
                    this.BuildAddressXml() +
                    "</" + this.GetElementName() + ">";
            return s;
        }

        /// <summary>
        /// Handles two names. For Name and DefaultShipTo, when arg.pL() is true the current value
        /// is returned, DefaultShipTo as the text of a Boolean, True or False; otherwise the value
        /// from the message is stored and an empty string returned. Any other name throws
        /// QbException 202.
        /// </summary>
        public String GetConfigProperty(String args)
        {
            QbxmlMessage arg = new QbxmlMessage(args);
            if (arg.Q("Name"))
            {
                if (arg.pL() == true)
                {
                    return this.GetName();
                }
                else
                {
                    this.SetName(arg.pC());
                    return "";
                }
            }
            if (arg.Q("DefaultShipTo"))
            {
                if (arg.pL() == true)
                {
                    return "" + this.GetMinLength();
                }
                else
                {
                    this.SetDefaultShipTo(arg.pX());
                    return "";
                }
            }
            throw new QbException(202, "Unknown config property name.");
        }

        public void Reset()
        {
            NotifyChanged(true);
        }

        public void NotifyChanged(Boolean pState)
        {
        }

    }

    /// <summary>
    /// A field holding child lines. ListId, ItemTag, DetailName and ValueName are copied onto each
    /// child when XML is built, and DetailName and ValueName also choose which response nodes
    /// ReadChildren turns into children.
    /// </summary>
    internal class LineCollection : FieldBase
    {
        protected internal ObjectList Children;
        internal String ListId;
        internal String ItemTag;
        internal String DetailName;
        internal String ValueName;

        /// <summary>
        /// p1 is passed to the base in two places and also kept as ListId; Children starts as an
        /// empty list.
        /// </summary>
        public LineCollection(Object p, String p1, String p2, String p3, String p4, int p5, int p6, int p7)
            : base(p, p1, p1, p5, p6, p7)
        {
            ListId = p1;
            ItemTag = p2;
            DetailName = p3;
            ValueName = p4;
            Children = new ObjectList();
        }

        /// <summary>
        /// A child with a non-empty ValueOverride is appended verbatim without being stamped. A
        /// child whose IsMissing() is false is skipped. Every other child receives this
        /// collection's names and TargetMode before being built with this collection's owner.
        /// Children must be AddModCompositeField, or the cast throws InvalidCastException.
        /// </summary>
        internal override String BuildXml()
        {
            String xml;
            if (Children == null)
            {
                return "";
            }
            xml = "";
            for (int i = 0; i < Children.b(); i++)
            {
                AddModCompositeField line = (AddModCompositeField)Children.h(i);
                if (line.ValueOverride.Length > 0)
                {
                    xml = xml + line.ValueOverride;
                    continue;
                }
                if (!line.IsMissing())
                {
                    continue;
                }
                line.SetElementName(this.ListId);
                line.SetAlias(this.ItemTag);
                line.SetDependsOn(this.DetailName);
                line.SetAltName(this.ValueName);
                line.TargetMode = this.TargetMode;
                xml = xml + line.BuildXmlWithOwner(GetOwner());
            }
            return xml;
        }

        /// <summary>
        /// Returns false for a null or empty list and true once it holds at least one child.
        /// </summary>
        internal override Boolean IsMissing()
        {
            Boolean b;
            if (Children == null)
            {
                b = false;
            }
            else if (Children.b() == 0)
            {
                b = false;
            }
            else
            {
                b = true; // not empty
            }
            return b;
        }

        internal override String GetXmlOrEmpty()
        {
            String s = this.BuildXml();
            return s;
        }

        /// <summary>
        /// Routes each value to AddChild, which does nothing in this class; only subclasses that
        /// override it, such as LineItemCollection, actually add children.
        /// </summary>
        internal override void SetValue(String pValue)
        {
            AddChild(pValue);
        }

        public virtual void AddChild(String b)
        {
        }

        // Accessor methods
        public ObjectList GetChildren()
        {
            ObjectList children = Children;
            return children;
        }

        /// <summary>
        /// Replaces Children with a new list, so earlier children are dropped, then passes the
        /// value of each node named DetailName or ValueName to SetValue; all other nodes are
        /// ignored.
        /// </summary>
        internal void ReadChildren(XmlResponseReader reader)
        {
            this.Children = new ObjectList();
            reader.tp("/[1]");
            ObjectList nodes = reader.n();
            for (int i = 0; i < nodes.b(); i++)
            {
                XmlNode node = (XmlNode)nodes.n(i);
                if (node.V().Equals(this.DetailName) || node.V().Equals(this.ValueName))
                {
                    this.SetValue(reader.GetNodeValue(node));
                }
            }
        }

        public void SetDetailName(String pValue)
        {
            this.DetailName = pValue;
        }

        public void SetListId(String pValue)
        {
            this.ListId = pValue;
        }
    }

    /// <summary>
    /// Each value read or set becomes a new AdjustmentLine appended to Children.
    /// </summary>
    internal sealed class LineItemCollection : LineCollection
    {
        internal LineItemCollection(Object pOwner, String p3, String p4, String p5, String p6, int p7, int p8, int p9) : base(pOwner, p3, p4, p5, p6, p7, p8, p9)
        {
        }

        public override void AddChild(String b)
        {
            Children.Add(new AdjustmentLine(b));
        }
    }


    /// <summary>
    /// Base for requests on one transaction: subclasses report where their item and group line
    /// collections sit in fields, and this class builds the query and delete tags and maps
    /// transaction-level properties.
    /// </summary>
    internal abstract class TxnQueryRequest : RequestProcessorBase
    {
        /// <summary>
        /// Linked transactions are left out by default, while line items are requested by default.
        /// </summary>
        public bool IncludeLinkedTxns = false;
        public bool IncludeLineItems = true;

        protected internal MessageList LineParser;
        public CurrencyField PrimaryAmount;
        public CurrencyField SecondaryAmount;
        public TextField ExchangeRateNote;
        public DecimalField ExchangeRate;

        /// <summary>
        /// Each returns the index in fields of a LineCollection, or -1 when there is none; OnParsed
        /// casts the entry at that index, so any other type there throws InvalidCastException.
        /// </summary>
        internal abstract int GetItemIndex();

        internal abstract int GetGroupIndex();

        public void SetIncludeLinkedTxns(Boolean v)
        {
            this.IncludeLinkedTxns = v;
        }

        /// <summary>
        /// Returns the IncludeLinkedTxns flag; AddRequestEnd below returns IncludeLineItems.
        /// </summary>
        public Boolean GetResponseXml()
        {
            Boolean l = this.IncludeLinkedTxns;
            return l;
        }

        public void SetIncludeLineItems(Boolean v)
        {
            this.IncludeLineItems = v;
        }

        public Boolean AddRequestEnd()
        {
            Boolean b = this.IncludeLineItems;
            return b;
        }

        /// <summary>
        /// For an EntityName of Invoice this gives the text TxnDelRq open tag followed by a
        /// TxnDelType element containing Invoice, with ListCloseTag closing TxnDelRq.
        /// </summary>
        internal override String ListOpenTag()
        {
            string s = "<TxnDelRq><TxnDelType>" + this.EntityName() + "</TxnDelType>";
            return s;
        }

        internal override String ListCloseTag()
        {
            String s = "</TxnDelRq>";
            return s;
        }

        /// <summary>
        /// Ends inside an open TxnID element, and GetCloseTag starts by closing it, so the two must
        /// be used together.
        /// </summary>
        internal override String GetOpenTag()
        {
            String x = "<" + this.EntityName() + "QueryRq><TxnID>";
            return x;
        }

        /// <summary>
        /// With IncludeLineItems true, IncludeLinkedTxns false, no session ticket,
        /// IsVersionNewerThan("2.0") true and an empty GetPort(), the result closes TxnID, then
        /// adds IncludeLineItems true, OwnerID 0 and the closing QueryRq tag, in that order.
        /// </summary>
        internal override String GetCloseTag()
        {
            String x = "</TxnID>";
            if (((QbConnection)this).HasSessionTicket() == false && this.AddRequestEnd())
            {
                x = x + "<IncludeLineItems>true</IncludeLineItems>";
            }
            if (this.GetResponseXml() == true)
            {
                x = x + "<IncludeLinkedTxns>true</IncludeLinkedTxns>";
            }
            x = x + this.GetPort();
            if (this.IsVersionNewerThan("2.0") && ((QbConnection)this).HasSessionTicket() == false)
            {
                x = x + "<OwnerID>0</OwnerID>";
            }
            x = x + "</" + this.EntityName() + "QueryRq>";
            return x;
        }

        public TxnQueryRequest(Object p)
            : base(p)
        {
        }

        /// <summary>
        /// Reads the item collection, then the group collection, then LineParser, all from the same
        /// reader; an index of -1 or a null LineParser skips that step.
        /// </summary>
        protected internal override void OnParsed(XmlResponseReader pcXseq)
        {
            if (this.GetItemIndex() != -1)
            {
                ((LineCollection)fields[this.GetItemIndex()]).ReadChildren(pcXseq);
            }
            if (this.GetGroupIndex() != -1)
            {
                ((LineCollection)fields[this.GetGroupIndex()]).ReadChildren(pcXseq);
            }
            if (LineParser != null)
            {
                LineParser.ReadChildren(pcXseq);
            }
        }

        /// <summary>
        /// TransactionId and ro-TransactionId are renamed to Id and ro-Id and handed to the base,
        /// keeping any value from pC(). Setting ExchangeRate also copies the same text into
        /// ExchangeRateNote when that field exists. Every other name goes straight to the base.
        /// </summary>
        protected internal override String ReadProperty(QbxmlMessage lExpr)
        {
            if (lExpr.Q("TransactionId"))
            {
                if (lExpr.pL() == true)
                {
                    lExpr = new QbxmlMessage("Id");
                    return base.ReadProperty(lExpr);
                }
                else
                {
                    lExpr = new QbxmlMessage("Id=" + lExpr.pC());
                    return base.ReadProperty(lExpr);
                }
            }
            if (lExpr.Q("ro-TransactionId"))
            {
                if (lExpr.pL() == true)
                {
                    lExpr = new QbxmlMessage("ro-Id");
                    return base.ReadProperty(lExpr);
                }
                else
                {
                    lExpr = new QbxmlMessage("ro-Id=" + lExpr.pC());
                    return base.ReadProperty(lExpr);
                }
            }
            if (lExpr.Q("ExchangeRate"))
            {
                if (lExpr.pL() == true)
                {
                    return ExchangeRate.GetMinLength();
                }
                else
                {
                    this.ExchangeRate.SetAmount(lExpr.pC());
                    if (this.ExchangeRateNote != null)
                    {
                        this.ExchangeRateNote.AssignText(lExpr.pC());
                    }
                    return "";
                }
            }
            return base.ReadProperty(lExpr);
        }

    }
}

/*
 * Holds one customer record as a fixed table of typed fields, reached through per-field accessors
 * and a name-driven property dispatcher. ClearFields runs from the constructor and does the setup:
 * it builds every field, attaches enum options, version gates and flags, and places 57 of the
 * fields at fixed slots in the inherited fields array. The PersonName built over five of those
 * text fields has no slot and is reached through index -1. Indexed accessors range-check against
 * their lists, ReadProperty routes the properties that need custom handling, and OnParsed fills
 * the four child lists from a reader.
 */
namespace QuickBooksConnector {
    internal sealed class CustomerRecord : QueryRequestBase {
        internal TextField ListId;

        internal TextField CreatedTime;

        internal TextField ModifiedTime;

        internal TextField EditSequence;

        internal TextField Name;

        internal TextField FullName;

        internal TextField CompanyName;

        internal TextField Salutation;

        internal TextField FirstName;

        internal TextField MiddleName;

        internal TextField LastName;

        internal TextField JobDescription;

        internal TextField Notes;

        internal TextField Phone;

        internal TextField AltPhone;

        internal TextField Fax;

        internal TextField Email;

        internal TextField Cc;

        internal TextField SeparateContact;

        internal TextField AltContactName;

        internal TextField ResaleNumber;

        internal TextField AccountNumber;

        internal TextField PrintAs;

        internal CurrencyField NonInclusiveBalance;

        internal CurrencyField OpeningBalance;

        internal CurrencyField TotalBalance;

        internal CurrencyField CreditLimit;

        internal DateField JobStartDate;

        internal DateField JobProjectedEndDate;

        internal DateField JobEndDate;

        internal DateField OpeningBalanceDate;

        internal Address BillingAddress;

        internal Address ShippingAddress;

        internal Address BillingAddressBlock;

        internal Address ShippingAddressBlock;

        internal ReferenceField JobType;

        internal ReferenceField PriceLevel;

        internal ReferenceField SalesTaxCode;

        internal ReferenceField SalesTaxItem;

        internal ReferenceField ParentRef;

        internal ReferenceField CustomerType;

        internal ReferenceField Terms;

        internal ReferenceField SalesRep;

        internal ReferenceField PreferredPaymentMethod;

        internal ReferenceField ClassRef;

        internal BoolField IsActive;

        internal EnumField JobStatus;

        internal EnumField PreferredDeliveryMethod;

        internal CreditCardInfo Preferences;

        /// <summary>
        /// Receives the SeparateContact, Salutation, FirstName, MiddleName and LastName field
        /// objects rather than being built from names. It has no slot in fields and is addressed as
        /// index -1 by RejectFieldAccess and ThrowInvalidField.
        /// </summary>
        internal PersonName ContactGroup;

        internal IntField Sublevel;

        internal TextField SalesTaxCountry;

        internal TextField ExternalGuid;

        internal ReferenceField Currency;

        internal ShipToAddressList ShipToAddresses;

        internal AdditionalNotesList AdditionalNotes;

        internal AdditionalContactRefList AdditionalContactRefs;

        internal ContactsRetList ContactsRet;

        /// <summary>
        /// Paired with the lock on PreferredDeliveryMethod: false goes with locked, true with
        /// unlocked. Only SetIncludePreferredDeliveryMethod keeps the two in step, so assigning
        /// this field directly lets them diverge.
        /// </summary>
        internal bool includePreferredDeliveryMethod;

        internal override string EntityName() {
            var entityName = "Customer";
            return entityName;
        }

        /// <summary>
        /// Replaces every field object with a new instance, so values set before a call are dropped
        /// along with the old objects. The array length and fieldCount are both 57 and must equal
        /// the highest slot used below plus one.
        /// </summary>
        protected internal override void ClearFields() {
            base.fields = new FieldBase[57];
            fieldCount = 57;
            // The second argument is the default value: "" for text fields, true for IsActive, 0
            // for Sublevel and the enums. The third argument is the exposed name and the fourth
            // the XML element; these differ for several fields, for example Name is exposed as
            // CustomerName and MiddleName as MiddleInitial.
            ListId = new TextField(this, "", "Id", "ListID", 2, 0, 2);
            CreatedTime = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
            ModifiedTime = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
            EditSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 2, 16);
            Name = new TextField(this, "", "CustomerName", "Name", 0, 1, 2, 41);
            ParentRef = new ReferenceField(this, "", "Parent", "ParentRef", 1, 1, 2);
            FullName = new TextField(this, "", "FullName", "FullName", 2, 2, 0, 209);
            IsActive = new BoolField(this, true, "IsActive", "IsActive", 1, 1, 2);
            ClassRef = new ReferenceField(this, "", "Class", "ClassRef", 1, 1, 2);
            Sublevel = new IntField(this, 0, "Sublevel", "Sublevel", 2, 2, 0);
            CompanyName = new TextField(this, "", "CompanyName", "CompanyName", 1, 1, 2, 41);
            Salutation = new TextField(this, "", "Salutation", "Salutation", 1, 1, 2, 15);
            FirstName = new TextField(this, "", "FirstName", "FirstName", 1, 1, 2, 41);
            MiddleName = new TextField(this, "", "MiddleInitial", "MiddleName", 1, 1, 2, 41);
            LastName = new TextField(this, "", "LastName", "LastName", 1, 1, 2, 41);
            BillingAddress = new Address(this, "", "BillingAddress", "BillAddress", 1, 1, 2);
            ShippingAddress = new Address(this, "", "ShippingAddress", "ShipAddress", 1, 1, 2);
            PrintAs = new TextField(this, "", "PrintAs", "PrintAs", 1, 1, 2, 110);
            Phone = new TextField(this, "", "Phone", "Phone", 1, 1, 2, 21);
            AltPhone = new TextField(this, "", "AltPhone", "AltPhone", 1, 1, 2, 21);
            Fax = new TextField(this, "", "Fax", "Fax", 1, 1, 2, 21);
            Email = new TextField(this, "", "Email", "Email", 1, 1, 2, 99);
            Cc = new TextField(this, "", "Cc", "Cc", 1, 1, 2, 1023);
            // SeparateContact is exposed under that name but maps to the XML element Contact, and
            // AltContactName maps to AltContact.
            SeparateContact = new TextField(this, "", "SeparateContact", "Contact", 1, 1, 2, 41);
            AltContactName = new TextField(this, "", "AltContactName", "AltContact", 1, 1, 2, 41);
            AdditionalContactRefs = new AdditionalContactRefList(this, "AdditionalContactRef", "", "AdditionalContactRef", "", 1, 1, 2);
            ContactsRet = new ContactsRetList(this, "ContactsRet", "", "ContactsRet", "", 1, 1, 2);
            CustomerType = new ReferenceField(this, "", "CustomerType", "CustomerTypeRef", 1, 1, 2);
            Terms = new ReferenceField(this, "", "Terms", "TermsRef", 1, 1, 2);
            SalesRep = new ReferenceField(this, "", "SalesRep", "SalesRepRef", 1, 1, 2);
            // The names and elements of the two balances cross over. NonInclusiveBalance maps to
            // the element Balance, while TotalBalance is exposed as Balance and maps to the
            // element TotalBalance. Both use the modes 2, 2, 2.
            NonInclusiveBalance = new CurrencyField(this, "", "NonInclusiveBalance", "Balance", 2, 2, 2);
            OpeningBalance = new CurrencyField(this, "", "OpeningBalance", "OpenBalance", 1, 2, 2);
            OpeningBalanceDate = new DateField(this, "", "OpeningBalanceDate", "OpenBalanceDate", 1, 2, 2);
            TotalBalance = new CurrencyField(this, "", "Balance", "TotalBalance", 2, 2, 2);
            SalesTaxCode = new ReferenceField(this, "", "TaxCode", "SalesTaxCodeRef", 1, 1, 2);
            SalesTaxItem = new ReferenceField(this, "", "TaxItem", "ItemSalesTaxRef", 1, 1, 2);
            ResaleNumber = new TextField(this, "", "ResaleNumber", "ResaleNumber", 1, 1, 2, 15);
            AccountNumber = new TextField(this, "", "AccountNumber", "AccountNumber", 1, 1, 2, 99);
            CreditLimit = new CurrencyField(this, "", "CreditLimit", "CreditLimit", 1, 1, 2);
            PriceLevel = new ReferenceField(this, "", "PriceLevel", "PriceLevelRef", 1, 1, 2);
            JobStatus = new EnumField(this, 0, "JobStatus", "JobStatus", 1, 1, 2, 6);
            Notes = new TextField(this, "", "Notes", "Notes", 1, 1, 2);
            // This is the only field built without an owner, names or modes. It still gets slot
            // 42, a minimum version and MarkAsSet like the others.
            Preferences = new CreditCardInfo();
            PreferredPaymentMethod = new ReferenceField(this, "", "PreferredPaymentMethod", "PreferredPaymentMethodRef", 1, 1, 2);
            JobStartDate = new DateField(this, "", "JobStartDate", "JobStartDate", 1, 1, 2);
            JobProjectedEndDate = new DateField(this, "", "JobProjectedEndDate", "JobProjectedEndDate", 1, 1, 2);
            JobEndDate = new DateField(this, "", "JobEndDate", "JobEndDate", 1, 1, 2);
            JobDescription = new TextField(this, "", "JobDescription", "JobDesc", 1, 1, 2, 99);
            JobType = new ReferenceField(this, "", "JobType", "JobTypeRef", 1, 1, 2);
            // This line must come after the five text fields it takes are created. Placed earlier
            // in this method, it would receive null on the first call or the previous objects on a
            // later call.
            ContactGroup = new PersonName(SeparateContact, Salutation, FirstName, MiddleName, LastName);
            // The two address blocks use the modes 2, 2, 2, unlike the editable BillingAddress and
            // ShippingAddress, which use 1, 1, 2.
            ShippingAddressBlock = new Address(this, "", "ShippingAddressBlock", "ShipAddressBlock", 2, 2, 2);
            BillingAddressBlock = new Address(this, "", "BillingAddressBlock", "BillAddressBlock", 2, 2, 2);
            SalesTaxCountry = new TextField(this, "", "SalesTaxCountry", "SalesTaxCountry", 1, 1, 2);
            Currency = new ReferenceField(this, "", "Currency", "CurrencyRef", 1, 1, 2);
            ExternalGuid = new TextField(this, "", "ExternalGUID", "ExternalGUID", 1, 2, 2);
            PreferredDeliveryMethod = new EnumField(this, 0, "PreferredDeliveryMethod", "PreferredDeliveryMethod", 1, 1, 2, 4);
            ShipToAddresses = new ShipToAddressList(this, "", "ShipToAddress", "ShipToAddress", "ShipToAddress", 1, 1, 2);
            AdditionalNotes = new AdditionalNotesList(this, "", "AdditionalNotes", "AdditionalNotesRet", "AdditionalNotesRet", 1, 1, 2);
            // The options are numbered 1 to 6, matching the 6 passed to the JobStatus constructor,
            // so the default of 0 matches none of them. PreferredDeliveryMethod below follows the
            // same scheme with 4 options.
            JobStatus.SetOption("None", 1);
            JobStatus.SetOption("Pending", 2);
            JobStatus.SetOption("Awarded", 3);
            JobStatus.SetOption("InProgress", 4);
            JobStatus.SetOption("Closed", 5);
            JobStatus.SetOption("NotAwarded", 6);
            PreferredDeliveryMethod.SetOption("None", 1);
            PreferredDeliveryMethod.SetOption("Email", 2);
            PreferredDeliveryMethod.SetOption("Fax", 3);
            PreferredDeliveryMethod.SetOption("Mail", 4);
            // Fields with no SetMinVersion call get no gate here. Cc, PreferredDeliveryMethod,
            // ShipToAddresses, ClassRef, AdditionalContactRefs and ContactsRet also get
            // SetDependsOn with the same string further down. AdditionalNotes, Currency,
            // ExternalGuid and SalesTaxCountry get a minimum version but no SetDependsOn.
            PriceLevel.SetMinVersion("4.0");
            Notes.SetMinVersion("3.0");
            PreferredPaymentMethod.SetMinVersion("3.0");
            Preferences.SetMinVersion("3.0");
            SalesTaxCountry.SetMinVersion("6.0");
            Currency.SetMinVersion("8.0");
            ExternalGuid.SetMinVersion("8.0");
            Cc.SetMinVersion("12.0");
            PreferredDeliveryMethod.SetMinVersion("12.0");
            ShipToAddresses.SetMinVersion("12.0");
            AdditionalNotes.SetMinVersion("12.0");
            ClassRef.SetMinVersion("12.0");
            AdditionalContactRefs.SetMinVersion("12.0");
            ContactsRet.SetMinVersion("13.0");
            // ClearFields is the only method in this class that calls MarkAsSet, so these calls
            // give the starting flags of every freshly cleared record.
            PriceLevel.MarkAsSet();
            Notes.MarkAsSet();
            Preferences.MarkAsSet();
            JobStatus.MarkAsSet();
            JobStartDate.MarkAsSet();
            JobProjectedEndDate.MarkAsSet();
            JobEndDate.MarkAsSet();
            JobDescription.MarkAsSet();
            JobType.MarkAsSet();
            AccountNumber.MarkAsSet();
            PreferredPaymentMethod.MarkAsSet();
            CreditLimit.MarkAsSet();
            SalesTaxCountry.MarkAsSet();
            SalesTaxItem.MarkAsSet();
            SalesTaxCode.MarkAsSet();
            SalesRep.MarkAsSet();
            CustomerType.MarkAsSet();
            SeparateContact.MarkAsSet();
            AltContactName.MarkAsSet();
            IsActive.MarkAsSet();
            Currency.MarkAsSet();
            ExternalGuid.MarkAsSet();
            PreferredDeliveryMethod.MarkAsSet();
            // PreferredDeliveryMethod starts locked, matching includePreferredDeliveryMethod,
            // which the constructor sets to false after this method returns. Only
            // SetIncludePreferredDeliveryMethod(true) unlocks it.
            PreferredDeliveryMethod.MarkAsLocked();
            ParentRef.MarkAsDirty();
            // Nothing in this class unlocks PrintAs. ReadProperty still reads and writes it by
            // name through GetText and AssignText.
            PrintAs.MarkAsLocked();
            // Only these three fields get an exclude mode: SalesTaxCode takes TaxCodeRef, and
            // SalesTaxItem and PriceLevel share EXCLUDEOLD.
            SalesTaxCode.SetExcludeMode("TaxCodeRef");
            SalesTaxItem.SetExcludeMode("EXCLUDEOLD");
            PriceLevel.SetExcludeMode("EXCLUDEOLD");
            ParentRef.SetDependsOn("3.0");
            IsActive.SetDependsOn("3.0");
            CustomerType.SetDependsOn("3.0");
            Terms.SetDependsOn("3.0");
            SalesRep.SetDependsOn("3.0");
            SalesTaxCode.SetDependsOn("3.0");
            SalesTaxItem.SetDependsOn("3.0");
            ResaleNumber.SetDependsOn("3.0");
            JobStatus.SetDependsOn("3.0");
            JobStartDate.SetDependsOn("3.0");
            JobProjectedEndDate.SetDependsOn("3.0");
            JobEndDate.SetDependsOn("3.0");
            JobDescription.SetDependsOn("3.0");
            JobType.SetDependsOn("3.0");
            Cc.SetDependsOn("12.0");
            PreferredDeliveryMethod.SetDependsOn("12.0");
            ShipToAddresses.SetDependsOn("12.0");
            ClassRef.SetDependsOn("12.0");
            AdditionalContactRefs.SetDependsOn("12.0");
            ContactsRet.SetDependsOn("13.0");
            // Slots are assigned out of statement order; for example, ParentRef goes to 8 before
            // FullName goes to 5, and PriceLevel goes to 52. The slot number, not the line order,
            // is the field's index into fields. Each slot from 0 through 56 is filled exactly
            // once, so no entry stays null.
            fields[0] = ListId;
            fields[1] = CreatedTime;
            fields[2] = ModifiedTime;
            fields[3] = EditSequence;
            fields[4] = Name;
            fields[8] = ParentRef;
            fields[5] = FullName;
            fields[6] = IsActive;
            fields[7] = ClassRef;
            fields[9] = Sublevel;
            fields[10] = CompanyName;
            fields[11] = Salutation;
            fields[12] = FirstName;
            fields[13] = MiddleName;
            fields[14] = LastName;
            fields[15] = BillingAddress;
            fields[16] = ShippingAddress;
            fields[18] = PrintAs;
            fields[19] = Phone;
            fields[20] = AltPhone;
            fields[21] = Fax;
            fields[22] = Email;
            fields[23] = Cc;
            fields[24] = SeparateContact;
            fields[25] = AltContactName;
            fields[26] = AdditionalContactRefs;
            fields[27] = ContactsRet;
            fields[28] = CustomerType;
            fields[29] = Terms;
            fields[30] = SalesRep;
            fields[31] = NonInclusiveBalance;
            fields[32] = OpeningBalance;
            fields[33] = OpeningBalanceDate;
            fields[34] = TotalBalance;
            fields[35] = SalesTaxCode;
            fields[36] = SalesTaxItem;
            fields[38] = ResaleNumber;
            fields[39] = AccountNumber;
            fields[40] = CreditLimit;
            fields[52] = PriceLevel;
            fields[44] = JobStartDate;
            fields[43] = JobStatus;
            fields[45] = JobProjectedEndDate;
            fields[46] = JobEndDate;
            fields[47] = JobDescription;
            fields[48] = JobType;
            fields[49] = Notes;
            fields[41] = PreferredPaymentMethod;
            fields[42] = Preferences;
            fields[55] = ShippingAddressBlock;
            fields[56] = BillingAddressBlock;
            fields[37] = SalesTaxCountry;
            fields[53] = ExternalGuid;
            fields[54] = Currency;
            fields[17] = ShipToAddresses;
            fields[50] = AdditionalNotes;
            fields[51] = PreferredDeliveryMethod;
        }

        /// <summary>
        /// parent becomes the Listener only when it is a ParentObject. Any other value, null
        /// included, leaves Listener as the base left it. ClearFields must run before any accessor
        /// is used, because every accessor dereferences the fields it creates.
        /// </summary>
        public CustomerRecord(object parent, object connection) : base(connection) {
            var notParent = !(parent is ParentObject);
            if (!notParent) {
                Listener = (ParentObject) parent;
            }
            ClearFields();
            includePreferredDeliveryMethod = false;
        }

        public CreditCardInfo ExportWebRequest() {
            CreditCardInfo preferences = Preferences;
            return preferences;
        }

        public string GetListId() {
            var value = ListId.GetText();
            return value;
        }

        public string IsExporting() {
            var value = Name.GetText();
            return value;
        }

        public bool IsSslEnabled() {
            var value = IsActive.GetMaxLength();
            return value;
        }

        /// <summary>
        /// Reference fields in this class are read through two calls, GetMaxLength and GetListId.
        /// For ParentRef these are GetResponseXml and GetParentListId.
        /// </summary>
        public string GetResponseXml() {
            var value = ParentRef.GetMaxLength();
            return value;
        }

        public string GetParentListId() {
            var value = ParentRef.GetListId();
            return value;
        }

        public string GetRequestXml2() {
            var value = CompanyName.GetText();
            return value;
        }

        public string ModRequestEnd() {
            var value = ClassRef.GetListId();
            return value;
        }

        public string BuildRequest() {
            var value = ClassRef.GetMaxLength();
            return value;
        }

        public void SetName(string value) {
            Name.AssignText(value);
        }

        public void SetIsActive(bool value) {
            IsActive.SetValue(value);
        }

        /// <summary>
        /// Reference fields are written through two calls, SetFullName and SetMaxVersion.
        /// FindFieldIndex and GetCustomValue are the ParentRef pair, and the reference setters
        /// below follow the same split.
        /// </summary>
        public void FindFieldIndex(string value) {
            ParentRef.SetFullName(value);
        }

        public void GetCustomValue(string value) {
            ParentRef.SetMaxVersion(value);
        }

        public void SetCompanyName(string value) {
            CompanyName.AssignText(value);
        }

        public void BuildGetQuery(string value) {
            ClassRef.SetMaxVersion(value);
        }

        public void SetClassListId(string value) {
            ClassRef.SetFullName(value);
        }

        /// <summary>
        /// Reads through the ContactGroup composite rather than through SeparateContact directly.
        /// </summary>
        public string ModRequestStart() {
            var value = ContactGroup.GetFullName();
            return value;
        }

        public string GetAltContactName() {
            var value = AltContactName.GetText();
            return value;
        }

        /// <summary>
        /// Writes through the same ContactGroup composite that ModRequestStart reads.
        /// </summary>
        public void Ignore(string value) {
            ContactGroup.SetName(value);
        }

        public void SetAltContactName(string value) {
            AltContactName.AssignText(value);
        }

        /// <summary>
        /// Both address getters return FormatForDisplay output, and the matching setters load
        /// through ReadFromXml. ShipToAddress entries use GetMaxLength and SetFromXml instead.
        /// </summary>
        public string HasSessionTicket() {
            var value = BillingAddress.FormatForDisplay();
            return value;
        }

        public string GetShippingAddress() {
            var value = ShippingAddress.FormatForDisplay();
            return value;
        }

        public string GetPhone() {
            var value = Phone.GetText();
            return value;
        }

        public string GetAltPhone() {
            var value = AltPhone.GetText();
            return value;
        }

        public string GetFax() {
            var value = Fax.GetText();
            return value;
        }

        public string GetEmail() {
            var value = Email.GetText();
            return value;
        }

        public string GetCc() {
            var value = Cc.GetText();
            return value;
        }

        public string GetSalesTaxCodeName() {
            var value = SalesTaxCode.GetMaxLength();
            return value;
        }

        public string GetSalesTaxCodeListId() {
            var value = SalesTaxCode.GetListId();
            return value;
        }

        public string GetSalesTaxItemName() {
            var value = SalesTaxItem.GetMaxLength();
            return value;
        }

        public string GetSalesTaxItemListId() {
            var value = SalesTaxItem.GetListId();
            return value;
        }

        public string GetResaleNumber() {
            var value = ResaleNumber.GetText();
            return value;
        }

        /// <summary>
        /// Currency fields are read as strings through IsOwnerAvailable and written as strings
        /// through SetDollarAmount.
        /// </summary>
        public string GetTotalBalance() {
            var value = TotalBalance.IsOwnerAvailable();
            return value;
        }

        public string GetCreditLimit() {
            var value = CreditLimit.IsOwnerAvailable();
            return value;
        }

        public string GetAccountNumber() {
            var value = AccountNumber.GetText();
            return value;
        }

        public string GetCustomerTypeName() {
            var value = CustomerType.GetMaxLength();
            return value;
        }

        public string GetCustomerTypeListId() {
            var value = CustomerType.GetListId();
            return value;
        }

        public string GetTermsName() {
            var value = Terms.GetMaxLength();
            return value;
        }

        public string GetTermsListId() {
            var value = Terms.GetListId();
            return value;
        }

        public string GetSalesRepName() {
            var value = SalesRep.GetMaxLength();
            return value;
        }

        public string GetSalesRepListId() {
            var value = SalesRep.GetListId();
            return value;
        }

        public string GetNotes() {
            var value = Notes.GetText();
            return value;
        }

        /// <summary>
        /// Returns the same text that ReadProperty hands back for the PreferredDeliveryMethod
        /// property.
        /// </summary>
        public string GetPreferredDeliveryMethodText() {
            var value = PreferredDeliveryMethod.GetXmlOrEmpty();
            return value;
        }

        public int GetShipToAddressCount() {
            var count = ShipToAddresses.GetCount();
            return count;
        }

        /// <summary>
        /// Any index outside 0 to GetChildren().b() minus one yields an empty string rather than an
        /// exception; with two children, index 2 or -1 returns "". The bound here comes from the
        /// child collection, while SetShipToAddress checks against GetCount().
        /// </summary>
        public string GetShipToAddress(int index) {
            string result;
            var inRange = index >= 0 && index < ShipToAddresses.GetChildren().b();
            if (!inRange) {
                result = "";
            }
            else {
                // The cast assumes every child of ShipToAddresses is an Address; any other type
                // would throw InvalidCastException.
                Address address = (Address) ShipToAddresses.GetChildren().n(index);
                result = address.GetMaxLength();
            }
            return result;
        }

        public int GetAdditionalNotesCount() {
            var count = AdditionalNotes.GetCount();
            return count;
        }

        /// <summary>
        /// This indexed overload returns one additional note through GetAllNotesXml, whereas the
        /// parameterless BuildRequest returns ClassRef.GetMaxLength(). Out-of-range indices give
        /// "", checked against GetChildren().b() as in GetShipToAddress.
        /// </summary>
        public string BuildRequest(int index) {
            string result;
            var inRange = index >= 0 && index < AdditionalNotes.GetChildren().b();
            if (!inRange) {
                result = "";
            }
            else {
                var note = (AdditionalNotes) AdditionalNotes.GetChildren().n(index);
                result = note.GetAllNotesXml();
            }
            return result;
        }

        /// <summary>
        /// The count is the int from AdditionalContactRefs.IsOwnerTransient(). ReadProperty uses it
        /// as the bound for both contact-ref name and value indices.
        /// </summary>
        public int GetAdditionalContactRefCount() {
            var count = AdditionalContactRefs.IsOwnerTransient();
            return count;
        }

        /// <summary>
        /// There is no range check here; the index goes straight to SetState. Only ReadProperty
        /// checks it first.
        /// </summary>
        public string GetAdditionalContactRefName(int index) {
            var value = AdditionalContactRefs.SetState(index);
            return value;
        }

        public string GetAdditionalContactRefValue(int index) {
            var value = AdditionalContactRefs.GetContactValueAt(index);
            return value;
        }

        public int GetContactsRetCount() {
            var count = ContactsRet.GetCount();
            return count;
        }

        /// <summary>
        /// Like the contact-ref getters, this depends on the caller for range checking.
        /// ReadProperty checks against GetContactsRetCount().
        /// </summary>
        public string GetContactsRet(int index) {
            var value = ContactsRet.SetState(index);
            return value;
        }

        /// <summary>
        /// Loads the string into the existing BillingAddress object through ReadFromXml. The field
        /// object itself is not replaced, so its slot in fields stays the same.
        /// </summary>
        public void SetBillingAddress(string value) {
            BillingAddress.ReadFromXml(value);
        }

        public void SetShippingAddress(string value) {
            ShippingAddress.ReadFromXml(value);
        }

        public void SetPhone(string value) {
            Phone.AssignText(value);
        }

        public void SetAltPhone(string value) {
            AltPhone.AssignText(value);
        }

        public void SetFax(string value) {
            Fax.AssignText(value);
        }

        public void SetEmail(string value) {
            Email.AssignText(value);
        }

        public void SetCc(string value) {
            Cc.AssignText(value);
        }

        public void SetSalesTaxCodeListId(string value) {
            SalesTaxCode.SetFullName(value);
        }

        public void SetSalesTaxCodeName(string value) {
            SalesTaxCode.SetMaxVersion(value);
        }

        public void SetSalesTaxItemListId(string value) {
            SalesTaxItem.SetFullName(value);
        }

        public void SetSalesTaxItemName(string value) {
            SalesTaxItem.SetMaxVersion(value);
        }

        public void SetResaleNumber(string value) {
            ResaleNumber.AssignText(value);
        }

        public void SetCreditLimit(string value) {
            CreditLimit.SetDollarAmount(value);
        }

        public void SetAccountNumber(string value) {
            AccountNumber.AssignText(value);
        }

        public void SetCustomerTypeListId(string value) {
            CustomerType.SetFullName(value);
        }

        public void SetCustomerTypeName(string value) {
            CustomerType.SetMaxVersion(value);
        }

        public void SetTermsListId(string value) {
            Terms.SetFullName(value);
        }

        public void HasXPathMatch(string value) {
            Terms.SetMaxVersion(value);
        }

        public void SetSalesRepListId(string value) {
            SalesRep.SetFullName(value);
        }

        public void SetSalesRepName(string value) {
            SalesRep.SetMaxVersion(value);
        }

        public void SetNotes(string value) {
            Notes.AssignText(value);
        }

        public void SetPreferredDeliveryMethod(string value) {
            PreferredDeliveryMethod.SetValue(value);
        }

        public void SetShipToAddressCount(int count) {
            ShipToAddresses.SetCount(count);
        }

        public void SetShipToAddress(int index, string value) {
            // Any index not below GetCount() is ignored without an error, so entries past the
            // current count are dropped silently.
            var outOfRange = !(index >= 0 && index < ShipToAddresses.GetCount());
            if (!outOfRange) {
                Address address = (Address) ShipToAddresses.GetChildren().n(index);
                address.SetFromXml(value);
            }
        }

        /// <summary>
        /// The AdditionalNotes and AdditionalContactRefs counts are set through BuildXmlFor, while
        /// ShipToAddresses and ContactsRet use SetCount.
        /// </summary>
        public void SetAdditionalNotesCount(int count) {
            AdditionalNotes.BuildXmlFor(count);
        }

        public void SetAdditionalNote(int index, string value) {
            var outOfRange = !(index >= 0 && index < AdditionalNotes.GetCount());
            if (!outOfRange) {
                var note = (AdditionalNotes) AdditionalNotes.GetChildren().n(index);
                // Each accepted note gets its value and then SetSpecified(true). An index outside
                // 0 to GetCount() minus one is ignored with no error.
                note.SetValueOverride(value);
                note.SetSpecified(true);
            }
        }

        public void SetAdditionalContactRefCount(int count) {
            AdditionalContactRefs.BuildXmlFor(count);
        }

        public void SetAdditionalContactRefName(int index, string value) {
            // An out-of-range index reaches SetContactNameAt unchanged; only ReadProperty checks
            // the index beforehand.
            AdditionalContactRefs.SetContactNameAt(index, value);
        }

        public void SetAdditionalContactRefValue(int index, string value) {
            AdditionalContactRefs.SetContactValueAt(index, value);
        }

        public void SetContactsRetCount(int count) {
            ContactsRet.SetCount(count);
        }

        public void SetContactsRet(int index, string value) {
            ContactsRet.SetTextAt(index, value);
        }

        public void SetIncludePreferredDeliveryMethod(bool include) {
            // The flag is stored first so the getter agrees with the most recent call. true calls
            // Unlock and false calls MarkAsLocked, so the lock always follows the last value
            // passed.
            includePreferredDeliveryMethod = include;
            var excluded = !includePreferredDeliveryMethod;
            if (!excluded) {
                PreferredDeliveryMethod.Unlock();
            }
            else {
                PreferredDeliveryMethod.MarkAsLocked();
            }
        }

        public bool GetIncludePreferredDeliveryMethod() {
            var include = includePreferredDeliveryMethod;
            return include;
        }

        protected internal override void RejectFieldAccess(int index, int status) {
            // Only index -1 is accepted; it stands for ContactGroup, which has no slot among 0 to
            // 56, and status is passed to its SetAllStatus. Any other index throws
            // QbErrorException 902; for example, index 5 gives "Invalid field index 5".
            var invalid = !(index == -1);
            if (!invalid) {
                ContactGroup.SetAllStatus(status);
            }
            else {
                throw new QbErrorException(902, "Invalid field index " + index);
            }
        }

        protected internal override void OnParsed(XmlResponseReader reader) {
            // Each of the four child lists reads its own entries from the same reader, in the
            // order ShipToAddresses, AdditionalNotes, AdditionalContactRefs, ContactsRet. No
            // scalar field is touched here.
            ShipToAddresses.ReadChildren(reader);
            AdditionalNotes.ReadChildren(reader);
            AdditionalContactRefs.ReadChildren(reader);
            ContactsRet.ReadChildren(reader);
        }

        protected internal override string ThrowInvalidField(int index) {
            string fieldName;
            // Only index -1 has a name, ContactName, matching the ContactGroup index accepted by
            // RejectFieldAccess. Every other index yields "Unknown".
            if (index == -1) {
                fieldName = "ContactName";
            }
            else {
                fieldName = "Unknown";
            }
            return fieldName;
        }

        /// <summary>
        /// Dispatches on the property name through reader.Q. In each branch, when reader.pL() is
        /// true the current value is returned as a string; otherwise the value taken from the
        /// reader is stored and "" is returned. Names not matched here fall through to
        /// base.ReadProperty, so a name handled here hides any base handling of the same name.
        /// </summary>
        protected internal override string ReadProperty(QbxmlMessage reader) {
            string result;
            if (reader.Q("PrintAs")) {
                if (reader.pL()) {
                    result = PrintAs.GetText();
                }
                else {
                    PrintAs.AssignText(reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("PreferredDeliveryMethod")) {
                if (reader.pL()) {
                    result = GetPreferredDeliveryMethodText();
                }
                else {
                    SetPreferredDeliveryMethod(reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("ShipToAddressCount")) {
                if (reader.pL()) {
                    // Counts are returned as decimal text, so a count of 3 becomes "3". Written
                    // counts come from reader.pR().
                    result = GetShipToAddressCount().ToString();
                }
                else {
                    SetShipToAddressCount(reader.pR());
                    result = "";
                }
            }
            else if (reader.Q("ShipToAddressAggregate")) {
                // The index comes from reader.pv(). Range checking is left to GetShipToAddress and
                // SetShipToAddress, which return "" or ignore the write.
                var index = reader.pv();
                if (reader.pL()) {
                    result = GetShipToAddress(index);
                }
                else {
                    SetShipToAddress(index, reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("AdditionalNotesCount")) {
                if (reader.pL()) {
                    result = GetAdditionalNotesCount().ToString();
                }
                else {
                    SetAdditionalNotesCount(reader.pR());
                    result = "";
                }
            }
            else if (reader.Q("AdditionalNotesAggregate")) {
                var index = reader.pv();
                if (reader.pL()) {
                    result = BuildRequest(index);
                }
                else {
                    SetAdditionalNote(index, reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("Cc")) {
                if (reader.pL()) {
                    result = GetCc();
                }
                else {
                    SetCc(reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("IncludePreferredDeliveryMethod")) {
                if (reader.pL()) {
                    // bool.ToString gives "True" or "False". The written value from reader.pX()
                    // goes through SetIncludePreferredDeliveryMethod so the field lock follows it.
                    result = GetIncludePreferredDeliveryMethod().ToString();
                }
                else {
                    SetIncludePreferredDeliveryMethod(reader.pX());
                    result = "";
                }
            }
            else if (reader.Q("ClassId")) {
                // ClassId reads ClassRef through ModRequestEnd (GetListId) and writes through
                // BuildGetQuery (SetMaxVersion).
                if (reader.pL()) {
                    result = ModRequestEnd();
                }
                else {
                    BuildGetQuery(reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("ClassName")) {
                if (reader.pL()) {
                    // ClassName reads through the parameterless BuildRequest (GetMaxLength) and
                    // writes through SetClassListId (SetFullName).
                    result = BuildRequest();
                }
                else {
                    SetClassListId(reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("AdditionalContactRefCount")) {
                if (reader.pL()) {
                    result = GetAdditionalContactRefCount().ToString();
                }
                else {
                    SetAdditionalContactRefCount(reader.pR());
                    result = "";
                }
            }
            else if (reader.Q("AdditionalContactRefContactName")) {
                var index = reader.pv();
                // The range is checked before the read/write split because the contact-ref
                // accessors do no checking. With a count of 2, index 2 returns "" and writes
                // nothing.
                if (!(index >= 0 && index < GetAdditionalContactRefCount())) {
                    result = "";
                }
                else if (reader.pL()) {
                    result = GetAdditionalContactRefName(index);
                }
                else {
                    SetAdditionalContactRefName(index, reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("AdditionalContactRefContactValue")) {
                var index = reader.pv();
                if (!(index >= 0 && index < GetAdditionalContactRefCount())) {
                    result = "";
                }
                else if (reader.pL()) {
                    result = GetAdditionalContactRefValue(index);
                }
                else {
                    SetAdditionalContactRefValue(index, reader.pC());
                    result = "";
                }
            }
            else if (reader.Q("ContactsRetCount")) {
                if (reader.pL()) {
                    result = GetContactsRetCount().ToString();
                }
                else {
                    SetContactsRetCount(reader.pR());
                    result = "";
                }
            }
            else if (reader.Q("ContactsRetAggregate")) {
                var index = reader.pv();
                // Uses the same up-front bound as the contact refs, here against
                // GetContactsRetCount().
                if (!(index >= 0 && index < GetContactsRetCount())) {
                    result = "";
                }
                else if (reader.pL()) {
                    result = GetContactsRet(index);
                }
                else {
                    SetContactsRet(index, reader.pC());
                    result = "";
                }
            }
            else {
                result = base.ReadProperty(reader);
            }
            return result;
        }
    }
}

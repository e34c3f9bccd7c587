namespace QuickBooksConnector
{
    /// <summary>
    /// The vendor component the vendor operations use (VendorAddHandler, VendorQuery, VendorSearchRequest,
    /// UpdateVendorRequest, DeleteVendor, VendorRequestBase) and the purchase operations use to read a vendor's address: the
    /// connector's Vendor record.
    /// </summary>
    internal sealed class VendorRecord : ObjectComponent<Vendor>
    {
        public VendorRecord() : base(new Vendor(null, new object()))
        {
        }

        // ---- connection, settings and requests ----

        public string pI(string setting) { return Config(setting); }
        public new string Config(string setting) { return base.Config(setting); }
        public string SetIncludeRetElements(string setting) { return Config(setting); }
        public void pp(string connection) { SetConnection(connection); }
        public void pe(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds the vendor to QuickBooks.</summary>
        public void PrepareRequest() { AddObject(); }

        /// <summary>Modifies the vendor (read first by its id) in QuickBooks.</summary>
        public void OpenModification() { UpdateObject(); }

        /// <summary>Deletes the vendor from QuickBooks.</summary>
        public void Dt() { DeleteObject(); }

        /// <summary>Reads the vendor of the id, or of the full name, from QuickBooks.</summary>
        public void pD(string id) { GetObject(id); }
        public void SetTransactionId(string id) { GetObject(id); }
        public void po(string name) { Record.GetByName(name); }

        /// <summary>Loads a vendor a search returned (its VendorRet).</summary>
        public void pw(string xml) { LoadResponse(xml); }

        public string GetRequestXML() { return RequestXml(); }
        public string GetResponseXML() { return ResponseXml(); }
        public void SetCustomField(string name, string value) { base.SetCustomField(name, value); }

        // ---- fields ----

        public string GetId() { return Value("Id"); }
        public void SetId(string id) { SetValue("Id", id); }
        public void SetName(string value) { SetValue("VendorName", value); }
        public string GetName() { return Value("VendorName"); }
        public void SetAccountNumber(string value) { SetValue("AccountNumber", value); }
        public string GetAccountNumber() { return Value("AccountNumber"); }
        public void SetCompany(string value) { SetValue("CompanyName", value); }
        public string GetCompany() { return Value("CompanyName"); }
        public void SetContact(string value) { SetValue("SeparateContact", value); }
        public string GetContact() { return Value("SeparateContact"); }
        public void SetAltContact(string value) { SetValue("AltContactName", value); }
        public string GetAltContact() { return Value("AltContactName"); }
        public void SetPhone(string value) { SetValue("Phone", value); }
        public string GetPhone() { return Value("Phone"); }
        public void SetAltPhone(string value) { SetValue("AltPhone", value); }
        public string GetAltPhone() { return Value("AltPhone"); }
        public void SetFax(string value) { SetValue("Fax", value); }
        public string GetFax() { return Value("Fax"); }
        public void SetEmail(string value) { SetValue("Email", value); }
        public string GetEmail() { return Value("Email"); }
        public void SetNotes(string value) { SetValue("Notes", value); }
        public string GetNotes() { return Value("Notes"); }
        public void SetNameOnCheck(string value) { SetValue("NameOnCheck", value); }
        public string GetNameOnCheck() { return Value("NameOnCheck"); }
        public void SetTaxIdent(string value) { SetValue("TaxIdentity", value); }
        public string GetTaxIdent() { return Value("TaxIdentity"); }
        public void SetActive(bool value) { SetBoolValue("IsActive", value); }
        public bool GetActive() { return BoolValue("IsActive"); }
        public void SetEligibleFor1099(bool value) { SetBoolValue("EligibleFor1099", value); }
        public bool GetEligibleFor1099() { return BoolValue("EligibleFor1099"); }
        public string GetBalance() { return Value("Balance"); }
        public void SetVendorType(string value) { SetValue("VendorTypeName", value); }
        public string GetVendorType() { return Value("VendorTypeName"); }
        public void SetVendorTypeId(string value) { SetValue("VendorTypeId", value); }
        public string GetVendorTypeId() { return Value("VendorTypeId"); }
        public void SetTerms(string value) { SetValue("TermsName", value); }
        public string GetTerms() { return Value("TermsName"); }
        public void SetTermsId(string value) { SetValue("TermsId", value); }
        public string GetTermsId() { return Value("TermsId"); }

        /// <summary>The credit limit; no value (null) leaves it unset.</summary>
        public void SetCreditLimit(string value)
        {
            if (value != null)
                SetValue("CreditLimit", value);
        }
        public string GetCreditLimit() { return Value("CreditLimit"); }

        /// <summary>The vendor's address, as XML.</summary>
        public void SetAddress(string xml) { SetValue("Address", xml); }
        public string GetAddress() { return Record.Config("Address"); }
        public string m() { return GetAddress(); }
    }
}

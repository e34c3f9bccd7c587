namespace QuickBooksConnector
{
    /// <summary>
    /// The customer component the customer operations use (AddCustomerRequest, CustomerRequestHandler, GetCustomer,
    /// DeleteCustomer, ...) and the transaction operations use to read a customer's addresses: the connector's
    /// CustomerRecord with its fields, credit card, ship-to addresses, notes and contacts.
    /// </summary>
    internal sealed class AddMessageBuilder : ObjectComponent<CustomerRecord>
    {
        public AddMessageBuilder() : base(new CustomerRecord(null, new object()))
        {
        }

        // ---- connection, settings and requests ----

        public string QC(string setting) { return Config(setting); }
        public void Qn(string connection) { SetConnection(connection); }
        public void Qr(string version) { SetQbxmlVersion(version); }
        public string Qm() { return GetQbxmlVersion(); }

        /// <summary>Adds the customer to QuickBooks.</summary>
        public void HQ() { AddObject(); }

        /// <summary>Modifies the customer in QuickBooks.</summary>
        public void HF() { UpdateObject(); }

        /// <summary>Deletes the customer from QuickBooks.</summary>
        public void Hy() { DeleteObject(); }

        /// <summary>Reads the customer of the id, or of the full name, from QuickBooks.</summary>
        public void QZ(string id) { GetObject(id); }
        public void SetCustomerId(string id) { QZ(id); }
        public void LoadById(string id) { QZ(id); }
        public void HQ(string name) { Record.GetByName(name); }
        public void SetCustomerName(string name) { HQ(name); }
        public void LoadByName(string name) { HQ(name); }

        /// <summary>The last request, and a customer a search returned loaded from its CustomerRet.</summary>
        public string Qw() { return RequestXml(); }
        public string Qr() { return ResponseXml(); }
        public void Qw(string xml) { LoadResponse(xml); }
        public void x(string name, string value) { SetCustomField(name, value); }

        // ---- fields ----

        public string Qa() { return Value("Id"); }
        public void QQ(string value) { SetValue("CustomerName", value); }
        public string QH() { return Value("CustomerName"); }
        public void Q(string value) { SetValue("AccountNumber", value); }
        public string Q() { return Value("AccountNumber"); }
        public void T(string value) { SetValue("CompanyName", value); }
        public string n() { return Value("CompanyName"); }
        public void n(string value) { SetValue("SeparateContact", value); }
        public string r() { return Value("SeparateContact"); }
        public void y(string value) { SetValue("AltContactName", value); }
        public string y() { return Value("AltContactName"); }
        public void Qj(string value) { SetValue("Phone", value); }
        public string Qn() { return Value("Phone"); }
        public void F(string value) { SetValue("AltPhone", value); }
        public string F() { return Value("AltPhone"); }
        public void QF(string value) { SetValue("Fax", value); }
        public string Qo() { return Value("Fax"); }
        public void QB(string value) { SetValue("Email", value); }
        public string QF() { return Value("Email"); }
        public void QE(string value) { SetValue("Notes", value); }
        public string QU() { return Value("Notes"); }
        public void Qo(bool value) { SetBoolValue("IsActive", value); }
        public bool QE() { return BoolValue("IsActive"); }

        /// <summary>The credit limit; no value (null) leaves it unset.</summary>
        public void QL(string value)
        {
            if (value != null)
                SetValue("CreditLimit", value);
        }
        public string QQ() { return Value("CreditLimit"); }
        public void Qm(string value) { SetValue("ResaleNumber", value); }
        public string QD() { return Value("ResaleNumber"); }
        public string E() { return Value("Balance"); }

        public void Qy(string value) { SetValue("CustomerTypeName", value); }
        public string QB() { return Value("CustomerTypeName"); }
        public void QH(string value) { SetValue("CustomerTypeId", value); }
        public string Qy() { return Value("CustomerTypeId"); }
        public void QD(string value) { SetValue("SalesRepName", value); }
        public string QV() { return Value("SalesRepName"); }
        public void Qa(string value) { SetValue("SalesRepId", value); }
        public string QS() { return Value("SalesRepId"); }
        public void QT(string value) { SetValue("ParentName", value); }
        public string Qj() { return Value("ParentName"); }
        public void QU(string value) { SetValue("ParentId", value); }
        public string QT() { return Value("ParentId"); }
        public void QX(string value) { SetValue("TaxCodeName", value); }
        public string Qp() { return Value("TaxCodeName"); }
        public void QV(string value) { SetValue("TaxCodeId", value); }
        public string QK() { return Value("TaxCodeId"); }
        public void Qp(string value) { SetValue("TaxItemName", value); }
        public string QI() { return Value("TaxItemName"); }
        public void QK(string value) { SetValue("TaxItemId", value); }
        public string Qg() { return Value("TaxItemId"); }
        public void QI(string value) { SetValue("TermsName", value); }
        public string QZ() { return Value("TermsName"); }
        public void Qg(string value) { SetValue("TermsId", value); }
        public string QC() { return Value("TermsId"); }

        /// <summary>The billing and shipping addresses, as XML.</summary>
        public void E(string xml) { SetValue("BillingAddress", xml); }
        public string T() { return Record.Config("BillingAddress"); }
        public string GetBillingAddress() { return T(); }
        public string BillingAddressTag() { return T(); }
        public void QS(string xml) { SetValue("ShippingAddress", xml); }
        public string QX() { return Record.Config("ShippingAddress"); }
        public string GetShippingAddress() { return QX(); }
        public string ShippingAddressTag() { return QX(); }

        // ---- credit card ----

        private CompositeField Card { get { return Record.Preferences; } }

        public void r(string value) { Card.SetChildValue("CreditCardAddress", value ?? ""); }
        public string m() { return StringHelpers.nn(Card.GetChildXml("CreditCardAddress")); }
        public void m(int month) { Card.SetChildValue("ExpirationMonth", "" + month); }
        public int S() { return StringHelpers.Q(Card.GetChildXml("ExpirationMonth"), 0); }
        public void S(int year) { Card.SetChildValue("ExpirationYear", "" + year); }
        public int V() { return StringHelpers.Q(Card.GetChildXml("ExpirationYear"), 0); }
        public void V(string value) { Card.SetChildValue("NameOnCard", value ?? ""); }
        public string g() { return StringHelpers.nn(Card.GetChildXml("NameOnCard")); }
        public void g(string value) { Card.SetChildValue("CreditCardNumber", value ?? ""); }
        public string Z() { return StringHelpers.nn(Card.GetChildXml("CreditCardNumber")); }
        public void Z(string value) { Card.SetChildValue("CreditCardPostalCode", value ?? ""); }
        public string QL() { return StringHelpers.nn(Card.GetChildXml("CreditCardPostalCode")); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The company component GetCompanyInfo and the purchase orders (their ship-to address) use: the connector's
    /// CompanyQuery record, which reads the company file's information.
    /// </summary>
    internal sealed class CompanyInfoRequest : ObjectComponent<CompanyQuery>
    {
        public CompanyInfoRequest() : base(new CompanyQuery(null, new object()))
        {
        }

        public string l(string setting) { return Config(setting); }
        public void J(string connection) { SetConnection(connection); }
        public void m(string version) { SetQbxmlVersion(version); }

        /// <summary>Reads the company information from QuickBooks.</summary>
        public void YP() { Record.AddRequestEnd(); }

        public string b() { return RequestXml(); }
        public string c() { return ResponseXml(); }

        // ---- fields ----

        public string T() { return Value("CompanyName"); }
        public string g() { return Value("LegalName"); }
        public string P() { return Value("CompanyType"); }
        public string m() { return Value("EIN"); }
        public string Z() { return Value("SSN"); }
        public string x() { return Value("Email"); }
        public string O() { return Value("Fax"); }
        public string u() { return Value("Phone"); }
        public string YT() { return Value("Website"); }
        public string V() { return Value("FirstMonthFiscal"); }
        public string r() { return Value("FirstMonthTax"); }
        public string Yh() { return Value("TaxForm"); }

        /// <summary>The addresses (as XML): the company's, its legal one and the one it gives its customers.</summary>
        public string h() { return Record.Config("Address"); }
        public string A() { return Record.Config("LegalAddress"); }
        public string i() { return Record.Config("ShipToAddress"); }

        // ---- the services the company file subscribes to ----

        private SubscribedService Service(int index) { return (SubscribedService)Record.GetSubscribedServices().GetItem(index); }

        public int S() { ObjectList services = Record.GetSubscribedServices(); return services == null ? 0 : services.GetCount(); }
        public string S(int index) { return Service(index).GetName(); }
        public string c(int index) { return Service(index).GetDomain(); }
        public string u(int index) { return Service(index).GetStatus(); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The account component the account operations use (AccountAddRequest, SearchAccounts, AccountUpdateRequest,
    /// DeleteAccount, AccountRequestBase): the connector's AccountRecord record.
    /// </summary>
    internal sealed class AccountDeleteRequest : ObjectComponent<AccountRecord>
    {
        public AccountDeleteRequest() : base(new AccountRecord(null, new object()))
        {
        }

        // ---- connection, settings and requests ----

        public string ps(string setting) { return Config(setting); }
        public void pt(string connection) { SetConnection(connection); }
        public void pG(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds the account to QuickBooks.</summary>
        public void JJ() { AddObject(); }

        /// <summary>Modifies the account (read first by its id) in QuickBooks.</summary>
        public void Js() { UpdateObject(); }

        /// <summary>Deletes the account from QuickBooks.</summary>
        public void Jp() { DeleteObject(); }

        /// <summary>Reads the account of the id, or of the full name, from QuickBooks.</summary>
        public void pp(string id) { GetObject(id); }
        public void pw(string name) { Record.GetByName(name); }

        public string V() { return RequestXml(); }
        public string h() { return ResponseXml(); }

        // ---- fields ----

        public string Jt() { return Value("Id"); }
        public void sz(string value) { SetValue("AccountName", value); }
        public string J() { return Value("AccountName"); }
        public void pv(string value) { SetValue("AccountNumber", value); }
        public string r() { return Value("AccountNumber"); }
        public void pL(string value) { SetValue("BankNumber", value); }
        public string Q() { return Value("BankNumber"); }
        public void pH(string value) { SetValue("Description", value); }
        public string l() { return Value("Description"); }
        public void pC(bool value) { SetBoolValue("IsActive", value); }
        public bool c() { return BoolValue("IsActive"); }
        public void pj(string value) { SetValue("OpeningBalance", value); }
        public void pX(string value) { SetValue("OpeningBalanceDate", value); }
        public void pR(string value) { SetValue("ParentId", value); }
        public string x() { return Value("ParentId"); }
        public void pY(string value) { SetValue("ParentName", value); }
        public string g() { return Value("ParentName"); }
        public string F() { return Value("Balance"); }

        /// <summary>The account type: 1 accounts payable ... 16 non-posting (see AccountRecord); 0 not set.</summary>
        public void pf(int type) { Record.SetAccountType(type); }
        public int y() { return Record.AccountType.J(); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The search component the search operations use (InvoiceSearch, EntitySearch, CheckSearch, ...): the connector's
    /// SearchQuery record. A query type (4 invoices, 12 customers, ...) and the criteria are set, the search is run, and
    /// the records found (their Ret elements) are read by index; a search with a page size continues page by page.
    /// </summary>
    internal sealed class ResultBuffer : ObjectComponent<SearchQuery>
    {
        public ResultBuffer() : base(new SearchQuery(null, new object()))
        {
        }

        private AccountRecord2 Criteria { get { return Record.Criteria; } }

        // ---- connection and settings ----

        public string Jh(string setting) { return Config(setting); }
        public string AddConfig(string setting) { return Config(setting); }
        public string addRequestSpecifier(string setting) { return Config(setting); }
        public string AddWhereClauseCriteria(string setting) { return Config(setting); }
        public string appendMiscDetail(string setting) { return Config(setting); }
        public void Q(string connection) { SetConnection(connection); }
        public void l(string version) { SetQbxmlVersion(version); }
        public string Q() { return GetQbxmlVersion(); }

        /// <summary>Opens the connection to QuickBooks (kept for the pages that follow) and closes it.</summary>
        public void A() { Record.InitializeSession(); }
        public void d() { Record.ResetSession(); }

        // ---- what is searched ----

        /// <summary>The kind of object searched: 4 invoices, 12 customers, 18 items, ... (see SearchQuery).</summary>
        public void c(int type) { Record.SetQueryType(type); }
        public void SetQueryType(int type) { c(type); }
        public void setQueryType(int type) { c(type); }
        public void appendQueryRq(int type) { c(type); }
        public void SetRequestType(int type) { c(type); }
        public void add(int type) { c(type); }

        /// <summary>How many records one request returns (a page).</summary>
        public void F(int count) { Record.SetMaxReturned(count); }
        public void setMaxReturned(int count) { F(count); }
        public void setMaxResults(int count) { F(count); }
        public void SetPageSize(int count) { F(count); }
        public void setPageSize(int count) { F(count); }

        public void J(bool value) { Record.SetIncludeLineItems(value); }
        public void SetIncludeLineItems(bool value) { J(value); }
        public void r(bool value) { Record.SetIncludeLinkedTxns(value); }
        public void setQueryFieldEnableIncludeLineItems(bool value) { r(value); }
        public void SetIncludeLinkedTxns(bool value) { r(value); }
        public void SetFlag(bool value) { r(value); }
        public bool x() { return Record.GetIterateResults(); }
        public void y(bool value) { Record.SetIterateResults(value); }

        /// <summary>The element searched by an other-list or other-transaction search (query type 100, 101): ItemSites, ...</summary>
        public void JV(string name) { Record.SetReportName(name); }

        // ---- criteria ----

        public void Jr(string date) { Criteria.SetCreateTime(date); }
        public void Je(string date) { Criteria.SetModifyTime(date); }
        public void Jg(string date) { Criteria.SetDescription(date); }
        public void Jx(string date) { Criteria.SetNote(date); }

        /// <summary>Name filters: contains, starts with, ends with.</summary>
        public void Jy(string name) { Criteria.SetNumber(name); }
        public void JD(string name) { Criteria.SetBankNumber(name); }
        public void JM(string name) { Criteria.SetSubLevel(name); }

        /// <summary>Name range: from and to (both the same name for an exact match).</summary>
        public void JF(string name) { Criteria.SetName(name); }
        public void Jo(string name) { Criteria.SetFullName(name); }

        /// <summary>Active status: 0 not given, 1 active only, 2 inactive only, 3 all.</summary>
        public void Jt(int status) { Criteria.SetActiveStatus(status); }

        /// <summary>Reference number: exact, contains, starts with, ends with, range from and to.</summary>
        public void JN(string number) { Criteria.SetAlias(number); }
        public void Jl(string number) { Criteria.SetEmail(number); }
        public void JU(string number) { Criteria.SetContact(number); }
        public void Jw(string number) { Criteria.SetAddress(number); }
        public void JI(string number) { Criteria.SetPhone(number); }
        public void JK(string number) { Criteria.SetFax(number); }

        /// <summary>The entity (customer, vendor, ...) and the account the transactions name.</summary>
        public void Jp(string name) { Criteria.SetCity(name); }
        public void JJ(string id) { Criteria.SetState(id); }
        public void V(string name) { Criteria.SetZip(name); }
        public void g(string id) { Criteria.SetCountry(id); }

        /// <summary>Total balance at least (min) and at most (max).</summary>
        public void JB(string amount) { Criteria.SetBalance(amount); }
        public void Jc(string amount) { Criteria.SetOpeningBalance(amount); }

        /// <summary>Paid status: 0 not given, 1 all, 2 paid only, 3 unpaid only.</summary>
        public void setPaidStatus(int status) { Criteria.SetPaidStatus(status); }
        public void SetPaidStatus(int status) { setPaidStatus(status); }
        public void JQ(int status) { setPaidStatus(status); }

        public void SetItemType(int type) { Criteria.SetItemType(type); }

        // ---- running and reading ----

        /// <summary>Sends the search; the records found are then read by index.</summary>
        public void F() { Record.IsEnforceMaxLength(); }
        public void closeQueryRq() { F(); }
        public void closeQuery() { F(); }
        public void Execute() { F(); }
        public void execute() { F(); }
        public void Run() { F(); }

        /// <summary>Fetches the next page of the search (or, with StopIterator set, ends it).</summary>
        public void k() { Record.IterateNextPage(); }
        public void nextPage() { k(); }
        public void NextPage() { k(); }
        public void FetchNextPage() { k(); }
        public void clearValues() { k(); }
        public void resetQueryId() { k(); }

        /// <summary>How many records the last request returned, and how many are left for the pages after it.</summary>
        public int m() { return Record.GetResponseData().GetCount(); }
        public int getNumQueryObjects() { return m(); }
        public int GetResultCount() { return m(); }
        public int ResponseCount() { return m(); }
        public int getSize() { return m(); }
        public int RowCount() { return m(); }
        public int getStatusListSize() { return m(); }
        public int O() { return Record.GetIteratorRemainingCount(); }
        public int getNumReturned() { return O(); }
        public int GetRemainingCount() { return O(); }
        public int RemainingCount() { return O(); }
        public int sizeOfXmlds() { return O(); }
        public int getRecordCount() { return O(); }

        /// <summary>The record at the index, as its Ret element.</summary>
        public string x(int index) { return ((StringTriple)Record.GetResponseData().GetItem(index)).GetThirdText(); }
        public string getQueryResponse(int index) { return x(index); }
        public string GetResult(int index) { return x(index); }
        public string GetResponse(int index) { return x(index); }
        public string getXML(int index) { return x(index); }
        public string GetRow(int index) { return x(index); }
        public string getResult(int index) { return x(index); }
    }
}

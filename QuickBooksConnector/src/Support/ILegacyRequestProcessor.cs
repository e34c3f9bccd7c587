namespace QuickBooksConnector
{
    /// <summary>The older QuickBooks request processor, as LegacyRequestAdapter calls it.</summary>
    internal interface ILegacyRequestProcessor
    {
        void q(string appId, string appName);
        string N(string companyFile, SessionMode mode);
        string g(string ticket, string request);
        void I(string ticket);
        void k();
        string H(string ticket);
        short E();
        short c();
        string[] M(string ticket);
    }
}

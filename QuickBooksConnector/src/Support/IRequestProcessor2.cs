namespace QuickBooksConnector
{
    /// <summary>The current QuickBooks request processor, as AuthorizedRequestAdapter calls it.</summary>
    internal interface IRequestProcessor2
    {
        void L(string appId, string appName);
        string C(string companyFile, SessionMode mode);
        string s(string ticket, string request);
        void I(string ticket);
        void t();
        string H(string ticket);
        short s();
        short r();
        string[] M(string ticket);
    }
}

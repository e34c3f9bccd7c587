namespace QuickBooksConnector
{
    /// <summary>
    /// The point-of-sale request processor, as PosRequestSession calls it: open a connection,
    /// begin a session by connection string, process a request, end the session, close, read the
    /// status and the version numbers, list the session's messages.
    /// </summary>
    internal interface IRequestProcessor
    {
        void f(string appId, string appName);
        string t(string connectionString);
        string v(string ticket, string request);
        void J(string ticket);
        void t();
        string p(string ticket);
        short J();
        short p();
        string[] s(string ticket);
    }
}

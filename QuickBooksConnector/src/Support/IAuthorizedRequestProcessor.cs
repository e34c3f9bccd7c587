namespace QuickBooksConnector
{
    /// <summary>The authorized open and the preferences object of the current request processor.</summary>
    internal interface IAuthorizedRequestProcessor
    {
        void s(string appId, string appName, ConnectionFlags flags);
        IRequestProcessorOptions m();
    }
}

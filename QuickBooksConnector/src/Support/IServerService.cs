namespace QuickBooksConnector
{
    /// <summary>
    /// The owner of an HTTP request or a server session (SyncSession, NullCallback, the server's
    /// configuration wrappers): handed to HttpRequest as the party that receives its callbacks.
    /// </summary>
    internal interface IServerService
    {
    }
}

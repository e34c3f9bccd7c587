namespace QuickBooksConnector
{
    /// <summary>The request SyncSession posts to the Remote Connector: an HttpRequest with the connector's headers and Basic authorization.</summary>
    internal sealed class awJ : HttpRequest
    {
        public awJ(object owner, object syncRoot) : base(owner, syncRoot)
        {
        }
    }
}

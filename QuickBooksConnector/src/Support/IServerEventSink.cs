namespace QuickBooksConnector
{
    /// <summary>The listener of the list query (ListRequest) component: receives its warnings, status reports and trace messages.</summary>
    internal interface IServerEventSink : ConnectionListener
    {
    }
}

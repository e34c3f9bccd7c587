namespace QuickBooksConnector
{
    /// <summary>The listener of the search component: receives its warnings, status reports and trace messages.</summary>
    internal interface ConnectionSession : ConnectionListener
    {
    }
}

namespace QuickBooksConnector
{
    /// <summary>The listener of a credit memo component: receives its warnings, status reports and trace messages.</summary>
    internal interface RequestContext2 : ConnectionListener
    {
    }
}

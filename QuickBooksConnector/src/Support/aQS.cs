namespace QuickBooksConnector
{
    /// <summary>The listener of the statement charge component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQS : ConnectionListener
    {
    }
}

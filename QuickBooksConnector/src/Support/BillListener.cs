namespace QuickBooksConnector
{
    /// <summary>The listener of the bill component: receives its warnings, status reports and trace messages.</summary>
    internal interface BillListener : ConnectionListener
    {
    }
}

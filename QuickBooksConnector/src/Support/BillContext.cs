namespace QuickBooksConnector
{
    /// <summary>The listener of a bill payment component: receives its warnings, status reports and trace messages.</summary>
    internal interface BillContext : ConnectionListener
    {
    }
}

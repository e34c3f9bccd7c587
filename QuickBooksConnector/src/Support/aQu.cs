namespace QuickBooksConnector
{
    /// <summary>The listener of the sales order component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQu : ConnectionListener
    {
    }
}

namespace QuickBooksConnector
{
    /// <summary>The listener of the purchase order component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQK : ConnectionListener
    {
    }
}

namespace QuickBooksConnector
{
    /// <summary>The listener of the time tracking component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQR : ConnectionListener
    {
    }
}

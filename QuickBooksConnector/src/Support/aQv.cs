namespace QuickBooksConnector
{
    /// <summary>The listener of the receive payment component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQv : ConnectionListener
    {
    }
}

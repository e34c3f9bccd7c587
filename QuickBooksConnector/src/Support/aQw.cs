namespace QuickBooksConnector
{
    /// <summary>The listener of the sales receipt component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQw : ConnectionListener
    {
    }
}
